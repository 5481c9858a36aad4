/*
 * Defines the asset type for the tiredness effect, with one stat id and TirednessEffect.Parameters
 * as its parameter type.
 */
namespace ElleLia.VF.Survival.Data
{
    using global::ElleLia.Core.Architecture.Data;
    using System;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Tiredness Effect Definition")]
    public class TirednessEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        /// <summary>
        /// A new UintID from a fixed value on every read; this is an instance property, not a
        /// static one.
        /// </summary>
        [HideInInspector] public UintID RestExStatID => new UintID(196629u);

        /// <summary>
        /// Names TirednessEffect.Parameters as this definition's parameter type.
        /// </summary>
        public override Type ParametersType => typeof(TirednessEffect.Parameters);
    }
}
