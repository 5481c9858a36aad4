/*
 * Represents one rest interaction. It caches the instigator's statistics and rest managers, and it
 * sorts the instigator into player or NPC by the tag on its GameObject. Callers set
 * RestTimeInGameMinutes after construction.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Interaction.Logic;
using System;

namespace ElleLia.VF.Survival.Logic
{
    public class Resting : Interaction.Logic.Interaction
    {
        public readonly IStatisticsObjectManager InstigatorStatsManager;
        public readonly IRestObjectManager InstigatorRestManager;
        public readonly bool IsPlayer;
        public readonly bool IsNPC;

        public int RestTimeInGameMinutes { get; set; }

        public Resting(IInteractionObjectManager p_instigator, IInteractableObjectManager p_interactable)
            : base(p_instigator, p_interactable)
        {
            InstigatorStatsManager = p_instigator.Container.GetElement<IStatisticsObjectManager>();
            InstigatorRestManager = p_instigator.Container.GetElement<IRestObjectManager>();
            // Reads the tag through the rest manager's container, so an instigator without an
            // IRestObjectManager cannot get past this point.
            IsPlayer = InstigatorRestManager.Container.GameObject.CompareTag("Player");
            IsNPC = InstigatorRestManager.Container.GameObject.CompareTag("Npc");

            // A GameObject has one tag, so the two flags can only be equal when it has neither
            // tag. An instigator that is neither player nor NPC is rejected here.
            if (IsPlayer == IsNPC)
                throw new ArgumentException("NPC tag and Player tag is the same!");
        }
    }
}
