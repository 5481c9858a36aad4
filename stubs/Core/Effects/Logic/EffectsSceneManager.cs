// Working replacement for the framework's effects manager: controllers by definition, effects by container (ElleLia.Core).
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Effects.Data;
using UnityEngine;

namespace ElleLia.Core.Effects.Logic
{
    public class EffectsSceneManager : LogicManager<ISceneContainer>, IEffectsSceneManager
    {
        private readonly Dictionary<IEffectDefinition, IEffectsController> _controllers = new();
        private readonly List<(IObjectContainer Container, IEffectDefinition Definition, IEffectData Data)> _effects = new();

        public EffectsSceneManager(ISceneContainer p_container) : base(p_container) { }

        public void AddEffectsController(IEffectsController p_controller)
        {
            if (p_controller?.Definition != null) _controllers[p_controller.Definition] = p_controller;
            else Debug.LogError("EffectsSceneManager: an effects controller needs a definition.");
        }

        // The parameters go to the controller as given (Copy() would return the base parameters type).
        public void AddEffect(IObjectContainer p_container, ICondition[] p_conditions, EffectDefinitionSO p_definition, IEffectParameters p_parameters)
        {
            if (GetController(p_definition) is IEffectsController l_controller)
                Keep(l_controller, p_definition, l_controller.CreateEffectData(p_container, p_conditions, p_parameters), p_container);
        }

        public bool HasEffect(IObjectContainer p_container, IEffectDefinition p_definition) => _effects.Exists(x => x.Container == p_container && x.Definition == p_definition);

        public void RemoveEffect(IObjectContainer p_container, IEffectDefinition p_definition)
        {
            int l_index = _effects.FindIndex(x => x.Container == p_container && x.Definition == p_definition);
            if (l_index < 0) return;
            IEffectData l_data = _effects[l_index].Data;
            _effects.RemoveAt(l_index);
            _controllers[p_definition].Remove(l_data, false);
        }

        public IReadOnlyList<(IEffectDefinition Definition, IEffectData Data)> GetEffects(IObjectContainer p_container) =>
            _effects.Where(x => x.Container == p_container).Select(x => (x.Definition, x.Data)).ToList();

        public void RestoreEffect(IEffectDefinition p_definition, IEffectData p_loadedData)
        {
            if (GetController(p_definition) is IEffectsController l_controller) Keep(l_controller, p_definition, p_loadedData, p_loadedData.Container);
        }

        private void Keep(IEffectsController p_controller, IEffectDefinition p_definition, IEffectData p_data, IObjectContainer p_container)
        {
            _effects.Add((p_container, p_definition, p_data));
            p_controller.Add(p_data);
        }

        private IEffectsController GetController(IEffectDefinition p_definition)
        {
            if (p_definition != null && _controllers.TryGetValue(p_definition, out IEffectsController l_controller)) return l_controller;
            Debug.LogError($"EffectsSceneManager: no effects controller for {p_definition?.GetType().Name ?? "null"} '{(p_definition as Object)?.name}'.");
            return null;
        }
    }
}
