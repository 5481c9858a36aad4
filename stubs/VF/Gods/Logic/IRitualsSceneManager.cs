// Working replacement for the game's rituals scene contract (ElleLia.VF.Gods).
using System;

namespace ElleLia.VF.Gods.Logic
{
    public interface IRitualsSceneManager
    {
        event Action<AltarObjectManager> OnUserChangedState;
        void ChangeUserState(AltarObjectManager p_altar);
    }
}
