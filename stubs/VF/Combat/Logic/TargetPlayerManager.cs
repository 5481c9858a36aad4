// Working replacement for the game's player target manager (ElleLia.VF.Combat).
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.VF.Combat.Logic
{
    public class TargetPlayerManager : LogicManager<IObjectContainer>
    {
        public event Func<bool> OnGetWastedStatus;
        public event Action OnWakeUp;

        public TargetPlayerManager(IObjectContainer p_container) : base(p_container)
        {
        }

        public bool IsWasted() => VoteUtils.AnyTrue(OnGetWastedStatus);

        public void WakeUp() => OnWakeUp?.Invoke();
    }
}
