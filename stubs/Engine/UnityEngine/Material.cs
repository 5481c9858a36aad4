// Stand-in for Unity's Material (engine, plain stand-in): keeps named floats.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private readonly Dictionary<string, float> _floats = new Dictionary<string, float>();

        public void SetFloat(string p_name, float p_value)
        {
            _floats[p_name] = p_value;
        }

        public float GetFloat(string p_name)
        {
            return _floats.TryGetValue(p_name, out float l_value) ? l_value : 0f;
        }
    }
}
