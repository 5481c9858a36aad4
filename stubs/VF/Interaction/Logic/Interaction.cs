// Working replacement for the game's interaction (ElleLia.VF.Interaction).
using System;

namespace ElleLia.VF.Interaction.Logic;

public class Interaction(IInteractionObjectManager p_instigator, IInteractableObjectManager p_interactable)
{
    public event Action OnStartInteraction;
    public event Action OnFinishInteraction;

    public IInteractionObjectManager Instigator { get; } = p_instigator;
    public IInteractableObjectManager Interactable { get; } = p_interactable;
    public bool IsFinished { get; private set; }

    public void StartInteraction() => OnStartInteraction?.Invoke();

    public void FinishInteraction()
    {
        if (IsFinished)
        {
            return;
        }

        IsFinished = true;
        OnFinishInteraction?.Invoke();
    }
}
