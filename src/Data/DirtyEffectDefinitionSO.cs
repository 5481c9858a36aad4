/*
 * Defines the asset type for the dirty effect: two static stat ids, an editable range, and
 * DirtyEffect.Parameters as its parameter type.
 */
namespace ElleLia.VF.Survival.Data
{
    using global::ElleLia.Core.Architecture.Data;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Dirty Effect Definition")]
    public class DirtyEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        /// <summary>
        /// Static ids built fresh from fixed values on each read.
        /// </summary>
        [HideInInspector] public static UintID DirtinessExStatID => new UintID(196645u);
        [HideInInspector] public static UintID HealthRegenStatID => new UintID(196620u);

        /// <summary>
        /// Public field, so it is serialized into each asset; defaults to (0, 0) until set.
        /// </summary>
        public Vector2Int RegenerationRange = Vector2Int.zero;
        
        public override System.Type ParametersType => typeof(DirtyEffect.Parameters);
    }
}
