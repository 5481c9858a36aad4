// Working replacement for the game's player interaction contract (ElleLia.VF.Interaction).
using System;
using UnityEngine;

namespace ElleLia.VF.Interaction.Logic
{
    public interface IInteractionPlayerManager
    {
        event Action<IInteractableObjectManager, RaycastHit> OnStartInteraction;
        event Action<IInteractableObjectManager, RaycastHit> OnFinishInteraction;
        bool Interact(IInteractableObjectManager p_target, RaycastHit p_hit);
    }
}
