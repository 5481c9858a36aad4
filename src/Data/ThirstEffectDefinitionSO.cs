/*
 * Defines the asset type for the thirst effect, with one stat id and ThirstEffect.Parameters as
 * its parameter type.
 */
namespace ElleLia.VF.Survival.Data
{
    using global::ElleLia.Core.Architecture.Data;
    using System;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Thirst Effect Definition")]
    public class ThirstEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        /// <summary>
        /// Instance property that builds a new UintID from a fixed value on each read.
        /// </summary>
        [HideInInspector] public UintID HydrationExStatID => new UintID(196625u);
        
        /// <summary>
        /// Matches the type ThirstEffect.Data reports.
        /// </summary>
        public override Type ParametersType => typeof(ThirstEffect.Parameters);
    }
}
