// Stand-in for Unity UI's Slider (engine, plain stand-in): setting a new value raises onValueChanged.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : Object
    {
        private float _value;

        public bool interactable { get; set; } = true;

        public UnityEvent<float> onValueChanged { get; set; } = new UnityEvent<float>();

        // No range clamping: the callers keep it within their range.
        public float value
        {
            get => _value;
            set
            {
                if (_value == value)
                {
                    return;
                }

                _value = value;
                onValueChanged.Invoke(_value);
            }
        }

        public void SetValueWithoutNotify(float p_input)
        {
            _value = p_input;
        }
    }
}
