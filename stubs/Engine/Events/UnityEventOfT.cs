// Stand-in for Unity's UnityEvent<T> (engine, plain stand-in): a list of listeners taking one value.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>
    /// Listeners are Action&lt;T&gt; here, not UnityAction&lt;T&gt; as in Unity, and there is no
    /// RemoveListener.
    /// </summary>
    public class UnityEvent<T>
    {
        private readonly List<Action<T>> _listeners = new List<Action<T>>();

        public void AddListener(Action<T> p_listener)
        {
            _listeners.Add(p_listener);
        }

        public void RemoveAllListeners()
        {
            _listeners.Clear();
        }

        public void Invoke(T p_value)
        {
            foreach (Action<T> l_listener in _listeners.ToArray())
            {
                l_listener(p_value);
            }
        }
    }
}
