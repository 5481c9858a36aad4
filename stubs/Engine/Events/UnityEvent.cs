// Stand-in for Unity's UnityEvent (engine, plain stand-in): a list of listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>
    /// Takes plain Actions rather than UnityActions, and lacks Unity's RemoveListener.
    /// </summary>
    public class UnityEvent
    {
        private readonly List<Action> _listeners = new List<Action>();

        public void AddListener(Action p_listener)
        {
            _listeners.Add(p_listener);
        }

        public void RemoveAllListeners()
        {
            _listeners.Clear();
        }

        public void Invoke()
        {
            foreach (Action l_listener in _listeners.ToArray())
            {
                l_listener();
            }
        }
    }
}
