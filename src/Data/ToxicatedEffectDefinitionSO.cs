/*
 * Defines the asset type for the toxicated effect, which only names its parameter type.
 */
namespace ElleLia.VF.Survival.Data
{
    using global::ElleLia.Core.Architecture.Data;
    using System;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Toxicated Effect Definition")]
    public class ToxicatedEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        /// <summary>
        /// Pairs this definition with the type ToxicatedEffect.Data reports.
        /// </summary>
        public override Type ParametersType => typeof(ToxicatedEffect.Parameters);
    }
}
