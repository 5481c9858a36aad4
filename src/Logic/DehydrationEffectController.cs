/*
 * Builds the per-instance data for the dehydration effect, which the shared survival effect
 * controller base works with. One constructor takes a dehydration definition and one takes only
 * the scene.
 */
using ElleLia.Core.Effects.Data;
using ElleLia.VF.Survival.Data;
using ElleLia.Core.Architecture.Data;

namespace ElleLia.VF.Survival.Logic
{
    public class DehydrationEffectController : SurvivalEffectController<DehydrationEffect.Data, DehydrationEffectDefinitionSO>
    {
        public DehydrationEffectController(ISceneContainer p_scene, DehydrationEffectDefinitionSO p_definition) : base(p_scene, p_definition)
        { }
        public DehydrationEffectController(ISceneContainer p_scene) : base(p_scene)
        { }

        public override IEffectData CreateEffectData(IObjectContainer p_container, ICondition[] p_conditions, IEffectParameters p_effectParameters)
        {
            // The "as" cast passes null to the Data constructor when the parameters are null or of
            // any type other than DehydrationEffect.Parameters.
            return new DehydrationEffect.Data(p_container, p_conditions, p_effectParameters as DehydrationEffect.Parameters);
        }
    }
}
