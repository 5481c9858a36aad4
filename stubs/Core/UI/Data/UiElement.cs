// Working replacement for the framework's UI element: stands in for a prefab part, making each named widget on first lookup (ElleLia.Core).
using System;
using System.Collections.Generic;

namespace ElleLia.Core.UI.Data
{
    public class UiElement
    {
        private readonly Dictionary<(string Name, Type Type), object> _references = new();

        public T GetReference<T>(string p_name) where T : new()
        {
            if (!_references.TryGetValue((p_name, typeof(T)), out object l_reference))
            {
                l_reference = new T();
                _references.Add((p_name, typeof(T)), l_reference);
            }

            return (T)l_reference;
        }
    }
}
