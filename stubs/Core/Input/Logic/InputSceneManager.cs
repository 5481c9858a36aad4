// Working replacement for the framework's input manager: the layouts switched off and the UI actions (ElleLia.Core).
using System;
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.Core.Input.Logic
{
    public class InputSceneManager : LogicManager<ISceneContainer>, IInputSceneManager
    {
        private readonly HashSet<InputLayout> _disabledLayouts = new();

        public InputSceneManager(ISceneContainer p_container) : base(p_container) { }

        public event Func<bool> EnableUiInput;
        public UiInputLayout UiInputLayout { get; } = new();
        // UI input is on while any subscriber asks for it.
        public bool IsUiInputEnabled => EnableUiInput != null && EnableUiInput.GetInvocationList().Cast<Func<bool>>().Any(x => x());

        public void DisableLayout(InputLayout p_layout) => _disabledLayouts.Add(p_layout);
        public void EnableLayout(InputLayout p_layout) => _disabledLayouts.Remove(p_layout);
        public bool IsLayoutEnabled(InputLayout p_layout) => !_disabledLayouts.Contains(p_layout);
    }
}
