/*
 * Defines the asset type for the exhaustion effect, which adds nothing beyond naming its parameter
 * type.
 */
namespace ElleLia.VF.Survival.Data
{
    using global::ElleLia.Core.Architecture.Data;
    using System;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Exhaustion Effect Definition")]
    public class ExhaustionEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        /// <summary>
        /// The type ExhaustionEffect.Data also reports from GetParametersType.
        /// </summary>
        public override Type ParametersType => typeof(ExhaustionEffect.Parameters);
    }
}
