// Working replacement for the game's rituals scene manager (ElleLia.VF.Gods).
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.VF.Gods.Logic;

public class RitualsSceneManager(ISceneContainer p_container) : LogicManager<ISceneContainer>(p_container), IRitualsSceneManager
{
    public event Action<AltarObjectManager> OnUserChangedState;

    public void ChangeUserState(AltarObjectManager p_altar) => OnUserChangedState?.Invoke(p_altar);
}
