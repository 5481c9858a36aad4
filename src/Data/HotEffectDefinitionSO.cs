/*
 * Asset for the hot effect, created from the editor, that reports HotEffect.Parameters as its
 * parameters type.
 */
using System;
using UnityEngine;
namespace ElleLia.VF.Survival.Data
{
    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Hot Effect Definition")]
    public class HotEffectDefinitionSO : SurvivalEffectDefinitionSO
    {
        public override Type ParametersType => typeof(HotEffect.Parameters);
    }
}
