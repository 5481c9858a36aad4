// Working replacement for the game's player target manager (ElleLia.VF.Combat).
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.VF.Combat.Logic;

public class TargetPlayerManager(IObjectContainer p_container) : LogicManager<IObjectContainer>(p_container)
{
    public event Func<bool> OnGetWastedStatus;
    public event Action OnWakeUp;

    public bool IsWasted() => VoteUtils.AnyTrue(OnGetWastedStatus);

    public void WakeUp() => OnWakeUp?.Invoke();
}
