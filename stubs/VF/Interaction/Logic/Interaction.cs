// Working replacement for the game's interaction (ElleLia.VF.Interaction).
using System;

namespace ElleLia.VF.Interaction.Logic
{
    public class Interaction
    {
        public event Action OnStartInteraction;
        public event Action OnFinishInteraction;

        public bool IsFinished { get; private set; }

        public Interaction(IInteractionObjectManager p_instigator, IInteractableObjectManager p_interactable)
        {
        }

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
}
