// Working replacement for the game's focus mode player manager (ElleLia.VF.Interaction).
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.VF.Interaction.Logic
{
    public class FocusModePlayerManager : LogicManager<IObjectContainer>, IFocusModePlayerManager
    {
        public event Func<bool> CanUseFocusMode;

        public bool IsFocused { get; private set; }

        public FocusModePlayerManager(IObjectContainer p_container) : base(p_container)
        {
        }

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
}
