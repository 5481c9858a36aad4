/*
 * Quest objective that advances whenever the player finishes an interaction with any washing
 * interactable. OnInitialize fetches the interaction manager from the player container, and the
 * finish handler is subscribed only while the node is enabled, so OnInitialize must run before
 * OnEnabled.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Quests.Logic;
using ElleLia.VF.Interaction.Logic;
using UnityEngine;

namespace ElleLia.VF.Survival.Logic
{
    [NodeGroup("Survival")]
    public class WashingQuestNode : QuestNode
    {
        private static readonly string _key = "washing";
        private IInteractionPlayerManager _interactionManager;
        
        protected override void OnInitialize(IObjectContainer p_playerContainer)
        {
            _interactionManager = p_playerContainer.GetElement<IInteractionPlayerManager>();
        }
        
        protected override void OnEnabled(IObjectContainer p_playerContainer)
        {
            _interactionManager.OnFinishInteraction += InteractionFinishHandler;
        }

        protected override void OnDisabled(IObjectContainer p_playerContainer)
        {
            _interactionManager.OnFinishInteraction -= InteractionFinishHandler;
        }

        public override string GetObjectiveText()
        {
            return LocalizationManager.GetLocalizedText("Quests", _key);
        }
        
        private void InteractionFinishHandler(IInteractableObjectManager p_interactableManager, RaycastHit p_raycastHit)
        {
            // Any other finished interaction is ignored, and each washing interaction that
            // finishes reports progress once.
            if (p_interactableManager is not IWashingInteractableManager) return;
            PublishOnProcess();
        }

        protected override string SaveRegisterGuid() => null;
    }
}
