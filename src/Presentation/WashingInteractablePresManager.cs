/*
 * Presentation side of a washing interactable: when the player washes, it fades the HUD out, waits
 * the configured washing time, fades back in and tells the interaction to finish. The coroutine
 * and survival services are resolved in the constructor and the HUD in InitializeElement, which
 * must run before the first wash event.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Presentation;
using ElleLia.Core.Management.Logic;
using ElleLia.Core.UI.Logic;
using ElleLia.VF.Survival.Logic;
using ElleLia.VF.UI.Presentation;
using System;
using System.Collections;
using UnityEngine;

namespace ElleLia.VF.Survival.Presentation
{
    public class WashingInteractablePresManager : PresentationManager<IObjectContainer, WashingInteractableManager>, IWashingInteractablePresManager
    {
        private readonly ISurvivalSceneManager _survival;
        private readonly ICoroutinesSceneManager _coroutines;

        private HUDPanelController _hud;
        /// <summary>
        /// Non-null while a wash is in progress; it blocks a second wash from starting until the
        /// routine clears it.
        /// </summary>
        private Coroutine _washingRoutine;

        public WashingInteractablePresManager(IObjectContainer p_container) : base(p_container)
        {
            _coroutines = Container.Scene.GetElement<ICoroutinesSceneManager>(true);
            _survival = Container.Scene.GetElement<ISurvivalSceneManager>(true);
        }

        public void InitializeElement()
        {
            IUiSceneManager uiSceneManager = Container.Scene.GetElement<IUiSceneManager>(true);
            _hud = uiSceneManager.GetPanel<HUDPanelController>("");
        }

        public void EnableElement()
        {
            LogicManager.OnPlayerWash += PlayerWashHandler;
        }

        public void DisableElement()
        {
            LogicManager.OnPlayerWash -= PlayerWashHandler;
        }

        private void PlayerWashHandler()
        {
            if (LogicManager.Washing == null)
            {
                throw new NullReferenceException("Looting interaction is null!");
            }

            // A wash event for a non-player, or one that arrives mid-wash, is dropped.
            if (!LogicManager.Washing.IsPlayer || _washingRoutine != null)
            {
                return;
            }

            _washingRoutine = _coroutines.StartCoroutine(WashRoutine(), this);
        }

        private IEnumerator WashRoutine()
        {
            yield return _hud.FadeOutRoutine(_survival.Config.WashFade, null, true);

            // WaitForSeconds uses scaled game time, so the pause stretches or stalls with
            // Time.timeScale.
            yield return new WaitForSeconds(_survival.Config.WashingTime);

            yield return _hud.FadeInRoutine(_survival.Config.WashFade, null, true);

            // Washing is read again after the waits and skipped if it has become null meanwhile.
            LogicManager.Washing?.FinishInteraction();

            _washingRoutine = null;
        }
    }
}
