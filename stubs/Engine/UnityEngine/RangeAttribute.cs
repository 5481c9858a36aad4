// Stand-in for Unity's Range attribute (engine, plain stand-in).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float p_min, float p_max)
        {
            min = p_min;
            max = p_max;
        }

        public float min { get; }

        public float max { get; }
    }
}
