// Stand-in for Unity's Min attribute (engine, plain stand-in).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class MinAttribute : Attribute
    {
        public MinAttribute(float p_min)
        {
            min = p_min;
        }

        public float min { get; }
    }
}
