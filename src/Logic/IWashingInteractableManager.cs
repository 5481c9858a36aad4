/*
 * Contract for a washing spot the player can interact with and detect. It exposes its
 * WashingInteractableConfigSO, which supplies the localized name and the sound event.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Audio.Logic;
using ElleLia.Core.Detection.Data;
using ElleLia.Core.Raycast.Logic;
using ElleLia.VF.Audio.Logic;
using ElleLia.VF.Combat.Data;
using ElleLia.VF.Effects;
using ElleLia.VF.Features.Outline.Logic;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.Survival.Data;
using Pathfinding;
using UnityEngine;

namespace ElleLia.VF.Survival.Logic
{
    public interface IWashingInteractableManager : IInteractableObjectManager, IDetectable
    {
        /// <summary>
        /// Gives access to the config asset itself, not to copies of its values.
        /// </summary>
        WashingInteractableConfigSO Config { get; }
    }
}
