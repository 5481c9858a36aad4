/*
 * Config asset for a washing interactable, created from the editor. It holds a localized display
 * name and a Wwise sound event and exposes both through read-only properties.
 */
using System;
using AK.Wwise;
using ElleLia.Core.Animator.Data;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Statistics.Data;
using ElleLia.VF.DateTime.Data;
using ElleLia.VF.DateTime.Logic;
using ElleLia.VF.Interaction.Data;
using ElleLia.VF.Items.Inventory;
using ElleLia.VF.Items.Inventory.Data;
using ElleLia.VF.Items.Weapons;
using UnityEngine;
using Month = ElleLia.VF.DateTime.Data.Month;
using UnityEngine.Localization;

namespace ElleLia.VF.Survival.Data
{
    [CreateAssetMenu(menuName = "Configs/Interaction/Survival/Washing Interactable Config")]
    public class WashingInteractableConfigSO : ScriptableObject
    {
        [SerializeField] private LocalizedString _name;
        [SerializeField] private AK.Wwise.Event _sfx;
        /// <summary>
        /// Calls GetLocalizedString on every read, so the result follows the current locale and is
        /// never cached here.
        /// </summary>
        public string Name => _name.GetLocalizedString();
        /// <summary>
        /// Returns the assigned event as is; nothing here posts it.
        /// </summary>
        public AK.Wwise.Event Sfx => _sfx;
    }
}
