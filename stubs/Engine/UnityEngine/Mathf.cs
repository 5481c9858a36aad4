// Stand-in for Unity's Mathf (engine, plain stand-in): the functions src/ uses, with Unity's meaning.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        // Half to even, like Unity (Math.Round's default).
        public static int RoundToInt(float p_value)
        {
            return (int)Math.Round(p_value);
        }

        public static float Round(float p_value)
        {
            return (float)Math.Round(p_value);
        }

        public static int FloorToInt(float p_value)
        {
            return (int)Math.Floor(p_value);
        }

        public static float Clamp(float p_value, float p_min, float p_max)
        {
            return p_value < p_min ? p_min : p_value > p_max ? p_max : p_value;
        }

        public static float Clamp01(float p_value)
        {
            return Clamp(p_value, 0f, 1f);
        }

        public static float Lerp(float p_from, float p_to, float p_t)
        {
            return p_from + (p_to - p_from) * Clamp01(p_t);
        }

        // Equal within a tolerance scaled by the magnitudes.
        public static bool Approximately(float p_a, float p_b)
        {
            float l_scale = Math.Max(Math.Abs(p_a), Math.Abs(p_b));
            return Math.Abs(p_b - p_a) < Math.Max(1e-6f * l_scale, float.Epsilon * 8f);
        }
    }
}
