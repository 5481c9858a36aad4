/*
 * Defines the asset type for the tipsy effect, with one stat id and TipsyEffect.Parameters as its
 * parameter type.
 */
namespace ElleLia.VF.Survival.Data
{
    using global::ElleLia.Core.Architecture.Data;
    using System;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Tipsy Effect Definition")]
    public class TipsyEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        /// <summary>
        /// Built fresh from a fixed value each read and read through an asset instance.
        /// </summary>
        [HideInInspector] public UintID IntoxicationExStatID => new UintID(196636u);
        /// <summary>
        /// The type TipsyEffect.Data also reports.
        /// </summary>
        public override Type ParametersType => typeof(TipsyEffect.Parameters);
    }
}
