/*
 * A quest objective that completes when the player finishes an interaction that began with a rest
 * interactable. Starting such an interaction attaches a one-shot finish handler, which detaches
 * itself and publishes completion; disabling the node removes both handlers.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Quests.Logic;
using ElleLia.VF.Interaction.Logic;
using UnityEngine;

namespace ElleLia.VF.Survival.Logic
{
    [NodeGroup("Survival")]
    public class RestQuestNode : QuestNode
    {
        private static readonly string _key = "rest";
        private IInteractionPlayerManager _interactionManager;

        protected override void OnInitialize(IObjectContainer p_playerContainer)
        {
            _interactionManager = p_playerContainer.GetElement<IInteractionPlayerManager>(true);
        }

        protected override void OnEnabled(IObjectContainer p_playerContainer)
        {
            _interactionManager.OnStartInteraction += InteractionStartedHandler;
        }

        protected override void OnDisabled(IObjectContainer p_playerContainer)
        {
            _interactionManager.OnStartInteraction -= InteractionStartedHandler;
            // Removing the finish handler as well means a node disabled mid-rest does not complete
            // when that rest later ends.
            _interactionManager.OnFinishInteraction -= InteractionFinishHandler;
        }

        private void InteractionStartedHandler(IInteractableObjectManager p_interactableManager, RaycastHit p_raycastHit)
        {
            if (p_interactableManager is not IRestInteractableManager)
            {
                return;
            }
            // The finish handler does not check the interactable type, so it relies on being
            // attached only after a rest start.
            _interactionManager.OnFinishInteraction += InteractionFinishHandler;
        }

        private void InteractionFinishHandler(IInteractableObjectManager p_interactableManager, RaycastHit p_raycastHit)
        {
            // Detaching before publishing keeps later, unrelated interactions from completing the
            // objective again.
            _interactionManager.OnFinishInteraction -= InteractionFinishHandler;
            PublishOnProcess();
        }

        public override string GetObjectiveText()
        {
            return LocalizationManager.GetLocalizedText("Quests", _key);
        }

        protected override string SaveRegisterGuid()
        {
            return null;
        }
    }
}
