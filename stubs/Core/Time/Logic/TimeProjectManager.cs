// Working replacement for the framework's time manager: a custom tick every interval of game time (ElleLia.Core).
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Time.Data;
using UnityEngine;

namespace ElleLia.Core.Time.Logic
{
    public class TimeProjectManager : LogicManager<IProjectContainer>, ITimeProjectManager, IDisposeElement
    {
        private const float TOLERANCE = 1e-4f;
        private readonly float _customTickInterval;
        private float _elapsed;
        private TimeMode _previousTimeMode;

        public TimeProjectManager(IProjectContainer p_container, float p_customTickInterval) : base(p_container)
        {
            _customTickInterval = p_customTickInterval;
            if (p_customTickInterval <= 0f) Debug.LogError("TimeProjectManager: the custom tick interval must be over 0.");
            HostLoop.OnUpdate += UpdateHandler;
        }

        public event Action OnCustomTick;
        public TimeMode CurrentTimeMode { get; private set; }

        public void SetTimeMode(TimeMode p_mode)
        {
            _previousTimeMode = CurrentTimeMode;
            CurrentTimeMode = p_mode;
        }

        public void SetPreviousTimeMode() => CurrentTimeMode = _previousTimeMode;
        public void DisposeElement() => HostLoop.OnUpdate -= UpdateHandler;

        // Game time (Time.deltaTime) counts toward the ticks, except while Paused.
        private void UpdateHandler()
        {
            if (CurrentTimeMode == TimeMode.Paused || _customTickInterval <= 0f) return;
            _elapsed += UnityEngine.Time.deltaTime;
            while (_elapsed + TOLERANCE >= _customTickInterval)
            {
                _elapsed -= _customTickInterval;
                OnCustomTick?.Invoke();
            }
        }
    }
}
