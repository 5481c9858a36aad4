// Working replacement for the game's interaction scene manager (ElleLia.VF.Interaction).
using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.VF.Interaction.Logic
{
    public class InteractionSceneManager : LogicManager<ISceneContainer>, IInteractionSceneManager
    {
        private readonly IReadOnlyDictionary<string, string> _bindings;

        public InteractionSceneManager(ISceneContainer p_container, IReadOnlyDictionary<string, string> p_bindings) : base(p_container)
        {
            _bindings = p_bindings ?? new Dictionary<string, string>();
        }

        public string GetInputBindingString(string p_input) => p_input != null && _bindings.TryGetValue(p_input, out string l_binding) ? l_binding : p_input;
    }
}
