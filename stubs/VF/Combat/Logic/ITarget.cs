// Working replacement for the game's combat target contract (ElleLia.VF.Combat).
using System;
using ElleLia.VF.Combat.Data;

namespace ElleLia.VF.Combat.Logic
{
    public interface ITarget
    {
        event Action<ITarget, HitArgs> OnHit;
        event Action OnDeath;
        void Hit(ITarget p_attacker, HitArgs p_args);
        void Die();
    }
}
