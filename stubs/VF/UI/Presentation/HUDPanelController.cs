// Working replacement for the game's HUD panel (ElleLia.VF.UI.Presentation): a panel with a fading alpha.
using System;
using System.Collections;
using ElleLia.Core.UI.Logic;
using UnityEngine;

namespace ElleLia.VF.UI.Presentation
{
    public class HUDPanelController : PanelController
    {
        public HUDPanelController(ref PanelControllerBaseData p_baseData) : base(ref p_baseData)
        {
        }

        public float Alpha { get; private set; } = 1f;

        public IEnumerator FadeOutRoutine(float p_duration, Action p_onDone = null, bool p_unscaled = false) =>
            FadeRoutine(0f, p_duration, p_onDone, p_unscaled);

        public IEnumerator FadeInRoutine(float p_duration, Action p_onDone = null, bool p_unscaled = false) =>
            FadeRoutine(1f, p_duration, p_onDone, p_unscaled);

        private IEnumerator FadeRoutine(float p_endValue, float p_duration, Action p_onDone, bool p_unscaled)
        {
            float l_startValue = Alpha;
            float l_elapsed = 0f;

            while (l_elapsed < p_duration)
            {
                yield return null;
                l_elapsed += p_unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
                Alpha = Mathf.Lerp(l_startValue, p_endValue, l_elapsed / p_duration);
            }

            Alpha = p_endValue;
            p_onDone?.Invoke();
        }
    }
}
