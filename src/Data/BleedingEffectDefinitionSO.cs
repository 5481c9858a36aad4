/*
 * Defines the asset type for the bleeding effect, carrying two fixed stat ids and naming
 * BleedingEffect.Parameters as its parameter type.
 */
namespace ElleLia.VF.Survival.Data
{
    using global::ElleLia.Core.Architecture.Data;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Bleeding Effect Definition")]
    public class BleedingEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        /// <summary>
        /// Static, so callers need no asset instance; each read builds a new UintID from a fixed
        /// value.
        /// </summary>
        [HideInInspector] public static UintID HealthExStatID    => new UintID(196619u);
        [HideInInspector] public static UintID BleedingExStatID => new UintID(196649u);

        /// <summary>
        /// Matches the type that BleedingEffect.Data reports from GetParametersType.
        /// </summary>
        public override System.Type ParametersType => typeof(BleedingEffect.Parameters);
    }
}
