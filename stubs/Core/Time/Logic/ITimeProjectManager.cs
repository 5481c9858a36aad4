// Working replacement for the framework's time manager interface (ElleLia.Core).
using System;
using ElleLia.Core.Time.Data;

namespace ElleLia.Core.Time.Logic
{
    public interface ITimeProjectManager
    {
        event Action OnCustomTick;
        TimeMode CurrentTimeMode { get; }
        void SetTimeMode(TimeMode p_mode);
        void SetPreviousTimeMode();
    }
}
