/*
 * Asset for the cold effect that can be created from the editor. It ties itself to
 * ColdEffect.Parameters and exposes a temperature stat ID.
 */
using System;
using ElleLia.Core.Architecture.Data;
using UnityEngine;
namespace ElleLia.VF.Survival.Data
{
    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Cold Effect Definition")]
    public class ColdEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        [HideInInspector]
        public UintID TemperatureStatID => new UintID(196633);
        public override Type ParametersType => typeof(ColdEffect.Parameters);
    }
}
