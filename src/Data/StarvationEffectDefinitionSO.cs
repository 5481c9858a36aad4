/*
 * Defines the asset type for the starvation effect, which only names its parameter type.
 */
namespace ElleLia.VF.Survival.Data
{
    using global::ElleLia.Core.Architecture.Data;
    using System;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Starvation Effect Definition")]
    public class StarvationEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        /// <summary>
        /// Pairs this definition with the type StarvationEffect.Data reports.
        /// </summary>
        public override Type ParametersType => typeof(StarvationEffect.Parameters);
    }
}
