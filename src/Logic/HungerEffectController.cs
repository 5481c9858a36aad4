/*
 * Builds the per-instance data for the hunger effect, which the shared survival effect controller
 * base works with. One constructor takes a hunger definition and one takes only the scene.
 */
using ElleLia.Core.Effects.Data;
using ElleLia.VF.Survival.Data;
using ElleLia.Core.Architecture.Data;

namespace ElleLia.VF.Survival.Logic
{
    public class HungerEffectController : SurvivalEffectController<HungerEffect.Data, HungerEffectDefinitionSO>
    {
        public HungerEffectController(ISceneContainer p_scene, HungerEffectDefinitionSO p_definition) : base(p_scene, p_definition)
        { }
        public HungerEffectController(ISceneContainer p_scene) : base(p_scene)
        { }

        public override IEffectData CreateEffectData(IObjectContainer p_container, ICondition[] p_conditions, IEffectParameters p_effectParameters)
        {
            // The "as" cast passes null to the Data constructor when the parameters are null or of
            // any type other than HungerEffect.Parameters.
            return new HungerEffect.Data(p_container, p_conditions, p_effectParameters as HungerEffect.Parameters);
        }
    }
}
