// Stand-in for Unity UI's Button (engine, plain stand-in): a click is onClick.Invoke().
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Object
    {
        public bool interactable { get; set; } = true;

        public UnityEvent onClick { get; set; } = new UnityEvent();
    }
}
