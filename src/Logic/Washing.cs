/*
 * Represents one washing interaction, recording its interactable and whether the instigator's
 * object is tagged Player or Npc.
 */
using System;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Interaction.Logic;

namespace ElleLia.VF.Survival.Logic
{
    public class Washing : Interaction.Logic.Interaction
    {
        public readonly bool IsPlayer;
        public readonly bool IsNPC;
        public IWashingInteractableManager WashingInteractable { get; }

        public Washing(
            IInteractionObjectManager p_instigator,
            IWashingInteractableManager p_interactable
        ) : base(p_instigator, p_interactable)
        {
            WashingInteractable = p_interactable;
            IsPlayer = p_instigator.Container.GameObject.CompareTag("Player");
            IsNPC = p_instigator.Container.GameObject.CompareTag("Npc");

            // Exactly one tag must match. An object with neither tag also throws here, because
            // both flags are then false.
            if (IsPlayer == IsNPC)
            {
                throw new ArgumentException("NPC tag and Player tag is the same!");
            }
        }
    }
}
