/*
 * Defines the asset type for the poisoned effect, with one stat id and PoisonedEffect.Parameters
 * as its parameter type.
 */
namespace ElleLia.VF.Survival.Data
{
    using global::ElleLia.Core.Architecture.Data;
    using System;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Poisoned Effect Definition")]
    public class PoisonedEffectDefinitionSO : SurvivalEffectDefinitionSO
    {

        /// <summary>
        /// Returns the same fixed id value as the Drunk and Wasted definitions, built anew on each
        /// read.
        /// </summary>
        [HideInInspector] public UintID PoisonExStatID => new UintID(196638u);
        
        /// <summary>
        /// The type PoisonedEffect.Data also reports.
        /// </summary>
        public override Type ParametersType => typeof(PoisonedEffect.Parameters);
    }
}
