// Working replacement for the framework's effects manager interface (ElleLia.Core).
using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;

namespace ElleLia.Core.Effects.Logic
{
    public interface IEffectsSceneManager
    {
        void AddEffectsController(IEffectsController p_controller);
        void AddEffect(IObjectContainer p_container, ICondition[] p_conditions, EffectDefinitionSO p_definition, IEffectParameters p_parameters);
        bool HasEffect(IObjectContainer p_container, IEffectDefinition p_definition);
        void RemoveEffect(IObjectContainer p_container, IEffectDefinition p_definition);
        IReadOnlyList<(IEffectDefinition Definition, IEffectData Data)> GetEffects(IObjectContainer p_container);
        void RestoreEffect(IEffectDefinition p_definition, IEffectData p_loadedData);
    }
}
