// Working replacement for the game's interactable contract (ElleLia.VF.Interaction).
using System;
using ElleLia.Core.Detection.Data;
using ElleLia.VF.Interaction.Data;
using UnityEngine;

namespace ElleLia.VF.Interaction.Logic
{
    public interface IInteractableObjectManager : IDetectable
    {
        event Action OnInteractableUpdate;
        string InteractableName { get; }
        bool CanBeSelected { get; }
        InteractionDefinitionSO InteractionDefinition { get; }
        bool TryCreateInteraction(IInteractionObjectManager p_instigator, RaycastHit p_hitData, out Interaction p_interaction);
        void AssignToInteraction();
    }
}
