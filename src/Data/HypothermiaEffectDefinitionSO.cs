/*
 * Asset for the hypothermia effect, created from the editor, whose ParametersType returns
 * HypothermiaEffect.Parameters.
 */
using System;
using UnityEngine;
namespace ElleLia.VF.Survival.Data
{
    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Hypothermia Effect Definition")]
    public class HypothermiaEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        public override Type ParametersType => typeof(HypothermiaEffect.Parameters);
    }
}
