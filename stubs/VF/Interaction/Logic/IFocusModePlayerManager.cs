// Working replacement for the game's focus mode contract (ElleLia.VF.Interaction).
using System;

namespace ElleLia.VF.Interaction.Logic
{
    public interface IFocusModePlayerManager
    {
        event Func<bool> CanUseFocusMode;
        bool IsFocused { get; }
        bool TryEnableFocus();
        void DisableFocus();
    }
}
