// Working replacement for the game's rituals scene manager (ElleLia.VF.Gods).
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.VF.Gods.Logic
{
    public class RitualsSceneManager : LogicManager<ISceneContainer>, IRitualsSceneManager
    {
        public event Action<AltarObjectManager> OnUserChangedState;

        public RitualsSceneManager(ISceneContainer p_container) : base(p_container)
        {
        }

        public void ChangeUserState(AltarObjectManager p_altar) => OnUserChangedState?.Invoke(p_altar);
    }
}
