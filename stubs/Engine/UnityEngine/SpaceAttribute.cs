// Stand-in for Unity's Space attribute (engine, plain stand-in).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float p_height = 8f)
        {
            height = p_height;
        }

        public float height { get; }
    }
}
