/*
 * Contract for a rest spot the player can interact with. It is interactable, detectable and
 * switchable, exposes its RestInteractableConfigSO and Resting object, and raises OnPlayerRest.
 */
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Audio.Logic;
using ElleLia.Core.Raycast.Logic;
using ElleLia.VF.Effects;
using ElleLia.VF.Features.Outline.Logic;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.Movement.Logic;
using ElleLia.VF.Props;
using ElleLia.VF.Survival.Data;
using ElleLia.VF.UI.Logic;
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Detection.Data;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Items.Inventory;
using ElleLia.VF.Items.Weapons;
using UnityEngine;
namespace ElleLia.VF.Survival.Logic
{
    public interface IRestInteractableManager : IInteractableObjectManager, IDetectable, ISwitchableElement
    {
        RestInteractableConfigSO Config { get; }
        Resting Resting { get; }
        /// <summary>
        /// Subscribers learn of a rest only through this event; the interface declares no method to
        /// start one.
        /// </summary>
        event Action OnPlayerRest;
    }
}
