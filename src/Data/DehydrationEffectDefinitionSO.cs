/*
 * Defines the asset type for the dehydration effect, pairing it with DehydrationEffect.Parameters.
 */
namespace ElleLia.VF.Survival.Data
{
    using System;
    using UnityEngine;
    
    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Dehydration Effect Definition")]
    public class DehydrationEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        /// <summary>
        /// The same type DehydrationEffect.Data reports as its parameters type.
        /// </summary>
        public override Type ParametersType => typeof(DehydrationEffect.Parameters);
    }
}
