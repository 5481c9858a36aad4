// Stand-in for DOTween's DOTween (tween package, plain stand-in): running tweens stepped by HostLoop.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public static class DOTween
    {
        private static readonly List<Tween> _tweens = new List<Tween>();

        // Starts on the next host frame, from the getter's value then.
        public static Tween To(Func<float> p_getter, Action<float> p_setter, float p_endValue, float p_duration)
        {
            Tween l_tween = new Tween(p_getter, p_setter, p_endValue, p_duration);
            _tweens.Add(l_tween);
            return l_tween;
        }

        internal static void Step(float p_deltaTime)
        {
            foreach (Tween l_tween in _tweens.ToArray())
            {
                if (l_tween.Step(p_deltaTime))
                {
                    _tweens.Remove(l_tween);
                }
            }
        }

        internal static void Clear()
        {
            _tweens.Clear();
        }
    }
}
