// Working replacement for the framework's container base: elements and their lifecycle (ElleLia.Core).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ElleLia.Core.Architecture.Data
{
    public abstract class ElementsContainer : IContainer
    {
        private readonly List<object> _elements = new();

        public bool IsEnabled { get; private set; }

        public T GetElement<T>(bool p_required = false)
        {
            foreach (object l_element in _elements)
                if (l_element is T l_match) return l_match;
            if (p_required) Debug.LogError($"{GetType().Name}: required element {typeof(T).Name} is missing.");
            return default;
        }

        public void AddElement(object p_element)
        {
            if (p_element != null && !_elements.Contains(p_element)) _elements.Add(p_element);
        }

        public void Initialize() => Run<IInitializeElement>(x => x.InitializeElement());

        public void Enable()
        {
            IsEnabled = true;
            Run<ISwitchableElement>(x => x.EnableElement());
        }

        public void Disable()
        {
            IsEnabled = false;
            Run<ISwitchableElement>(x => x.DisableElement());
        }

        public virtual void Dispose() => Run<IDisposeElement>(x => x.DisposeElement());

        protected void Tick() => Run<ITickElement>(x => x.TickElement());

        // In the order the elements were added; elements added meanwhile are run too.
        private void Run<T>(Action<T> p_action)
        {
            for (int i = 0; i < _elements.Count; i++)
                if (_elements[i] is T l_element) p_action(l_element);
        }
    }
}
