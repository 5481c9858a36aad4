/*
 * Defines the asset type for the hunger effect, with one stat id and HungerEffect.Parameters as
 * its parameter type.
 */
namespace ElleLia.VF.Survival.Data
{
    using global::ElleLia.Core.Architecture.Data;
    using System;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Hunger Effect Definition")]
    public class HungerEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        /// <summary>
        /// Not static, so it is read through an asset instance; a new UintID is built from a fixed
        /// value each read.
        /// </summary>
        [HideInInspector] public UintID NutritionExStatID => new UintID(196623u);
        
        /// <summary>
        /// Matches HungerEffect.Data's parameters type.
        /// </summary>
        public override Type ParametersType => typeof(HungerEffect.Parameters);
    }
}
