/*
 * Hot effect type for the shared survival controller: it names the hot data and definition types,
 * and it builds HotEffect.Data from the generic effect inputs, while SurvivalEffectController
 * applies and undoes the effect's stats, interaction blocks and player blockers.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;
using ElleLia.VF.Survival.Data;

namespace ElleLia.VF.Survival.Logic
{
    public class HotEffectController : SurvivalEffectController<
            HotEffect.Data,
            HotEffectDefinitionSO>
    {
        public HotEffectController(ISceneContainer p_scene, HotEffectDefinitionSO p_definition) : base(p_scene,
            p_definition)
        {
        }

        public HotEffectController(ISceneContainer p_scene) : base(p_scene)
        {
        }

        public override IEffectData CreateEffectData(IObjectContainer p_container, ICondition[] p_conditions,
            IEffectParameters p_effectParameters)
        {
            // Uses an as cast, so parameters of any other type reach HotEffect.Data as null.
            return new HotEffect.Data(p_container, p_conditions,
                p_effectParameters as HotEffect.Parameters);
        }
    }
}
