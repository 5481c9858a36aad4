// Working replacement for the game's altar manager (ElleLia.VF.Gods).
using System;

namespace ElleLia.VF.Gods.Logic
{
    public class AltarObjectManager
    {
        public event Action OnRitualAnimationStart;
        public event Action OnRitualAnimationEnd;

        public void StartRitualAnimation() => OnRitualAnimationStart?.Invoke();

        public void EndRitualAnimation() => OnRitualAnimationEnd?.Invoke();
    }
}
