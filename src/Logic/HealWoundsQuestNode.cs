/*
 * A quest objective that completes once the player is no longer bleeding. When enabled it checks
 * for the scene's configured bleeding effect and completes at once if it is absent; otherwise it
 * waits for the bleeding manager to report the effect removed. OnInitialize must run before
 * enabling so the manager is cached.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Effects.Logic;
using ElleLia.Core.Quests.Logic;
using ElleLia.VF.Survival.Data;

namespace ElleLia.VF.Survival.Logic
{
    [NodeGroup("Survival")]
    internal class HealWoundsQuestNode : QuestNode
    {
        private static readonly string _key = "heal_wounds";

        private IBleedingObjectManager _bleedingManager;

        protected override void OnInitialize(IObjectContainer p_playerContainer)
        {
            _bleedingManager = p_playerContainer.GetElement<IBleedingObjectManager>(true);
        }

        protected override void OnEnabled(IObjectContainer p_playerContainer)
        {
            if (!HasBleedingEffect(p_playerContainer))
            {
                PublishOnProcess();
            }

            _bleedingManager.OnBleedingRemoved += BleedingRemovedHandler;
        }

        protected override void OnDisabled(IObjectContainer p_playerContainer)
        {
            // Detaching here keeps bleeding removals after the objective is disabled from
            // publishing progress.
            _bleedingManager.OnBleedingRemoved -= BleedingRemovedHandler;
        }

        private void BleedingRemovedHandler()
        {
            PublishOnProcess();
        }

        public override string GetObjectiveText()
        {
            return LocalizationManager.GetLocalizedText("Quests", _key);
        }

        private bool HasBleedingEffect(IObjectContainer p_playerContainer)
        {
            // The effect to look for comes from the survival scene config, so changing the
            // configured bleeding effect changes what this objective waits on.
            SurvivalSceneConfigSO config = p_playerContainer.Scene.GetElement<ISurvivalSceneManager>(true).Config;
            IEffectsSceneManager effects = p_playerContainer.Scene.GetElement<IEffectsSceneManager>(true);
            return effects.HasEffect(p_playerContainer, config.BleedingEffect.Definition);
        }

        protected override string SaveRegisterGuid()
        {
            return null;
        }
    }
}
