/*
 * Defines the asset type for the wasted effect, with one stat id and WastedEffect.Parameters as
 * its parameter type.
 */
namespace ElleLia.VF.Survival.Data
{
    using global::ElleLia.Core.Architecture.Data;
    using System;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Wasted Effect Definition")]
    public class WastedEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        /// <summary>
        /// Holds the same fixed value as the Drunk and Poisoned definitions and is rebuilt on each
        /// read.
        /// </summary>
        [HideInInspector] public UintID PoisonExStatID => new UintID(196638u);
        
        /// <summary>
        /// Matches WastedEffect.Data's parameters type.
        /// </summary>
        public override Type ParametersType => typeof(WastedEffect.Parameters);
    }
}
