// Stand-in for DOTween's Tween (tween package, plain stand-in): a float moved over game time.
using System;

namespace DG.Tweening
{
    public class Tween
    {
        private readonly Func<float> _getter;
        private readonly Action<float> _setter;
        private readonly float _endValue;
        private readonly float _duration;
        private Action _onComplete;
        private float? _startValue;
        private float _elapsed;

        internal Tween(Func<float> p_getter, Action<float> p_setter, float p_endValue, float p_duration)
        {
            _getter = p_getter;
            _setter = p_setter;
            _endValue = p_endValue;
            _duration = p_duration;
        }

        public Tween OnComplete(Action p_callback)
        {
            _onComplete = p_callback;
            return this;
        }

        // Moves on by one frame; returns true once done (OnComplete has then run).
        internal bool Step(float p_deltaTime)
        {
            _startValue ??= _getter();
            _elapsed += p_deltaTime;
            float l_progress = _duration <= 0f ? 1f : Math.Min(_elapsed / _duration, 1f);
            _setter(_startValue.Value + (_endValue - _startValue.Value) * l_progress);
            if (l_progress < 1f)
            {
                return false;
            }

            _onComplete?.Invoke();
            return true;
        }
    }
}
