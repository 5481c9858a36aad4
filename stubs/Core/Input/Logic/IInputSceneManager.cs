// Working replacement for the framework's input manager interface (ElleLia.Core).
using System;

namespace ElleLia.Core.Input.Logic
{
    public interface IInputSceneManager
    {
        event Func<bool> EnableUiInput;
        UiInputLayout UiInputLayout { get; }
        bool IsUiInputEnabled { get; }
        void DisableLayout(InputLayout p_layout);
        void EnableLayout(InputLayout p_layout);
        bool IsLayoutEnabled(InputLayout p_layout);
    }
}
