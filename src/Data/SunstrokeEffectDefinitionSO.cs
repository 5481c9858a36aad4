/*
 * Asset for the sunstroke effect, created from the editor, that reports SunstrokeEffect.Parameters
 * as its parameters type.
 */
using System;
using UnityEngine;
namespace ElleLia.VF.Survival.Data
{
    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Sunstroke Effect Definition")]
    public class SunstrokeEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        public override Type ParametersType => typeof(SunstrokeEffect.Parameters);
    }
}
