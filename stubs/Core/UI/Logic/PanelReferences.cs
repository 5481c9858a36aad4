// Working replacement for the framework's panel references (ElleLia.Core).
using ElleLia.Core.UI.Data;
using UnityEngine;

namespace ElleLia.Core.UI.Logic
{
    public class PanelReferences
    {
        public PanelReferences(string p_name = "Panel") => PanelTransform = new GameObject(p_name).transform;
        public UiElementList PanelElements { get; } = new UiElementList();
        public Transform PanelTransform { get; }
    }
}
