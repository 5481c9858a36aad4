// Working replacement for the framework's panel element list, growing on demand (ElleLia.Core).
using System.Collections.Generic;

namespace ElleLia.Core.UI.Data
{
    public class UiElementList
    {
        private readonly List<UiElement> _elements = new();

        public UiElement this[int p_index]
        {
            get
            {
                while (_elements.Count <= p_index)
                {
                    _elements.Add(new UiElement());
                }

                return _elements[p_index];
            }
        }
    }
}
