// Working replacement for the game's focus mode player manager (ElleLia.VF.Interaction).
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.VF.Interaction.Logic;

public class FocusModePlayerManager(IObjectContainer p_container) : LogicManager<IObjectContainer>(p_container), IFocusModePlayerManager
{
    public event Func<bool> CanUseFocusMode;

    public bool IsFocused { get; private set; }

    public bool TryEnableFocus()
    {
        if (!VoteUtils.AllTrue(CanUseFocusMode))
        {
            return false;
        }

        IsFocused = true;
        return true;
    }

    public void DisableFocus() => IsFocused = false;
}
