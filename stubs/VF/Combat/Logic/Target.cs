// Working replacement for the game's combat target manager (ElleLia.VF.Combat).
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Combat.Data;

namespace ElleLia.VF.Combat.Logic
{
    public class Target : LogicManager<IObjectContainer>, ITarget
    {
        public event Action<ITarget, HitArgs> OnHit;
        public event Action OnDeath;

        public Target(IObjectContainer p_container) : base(p_container)
        {
        }

        public void Hit(ITarget p_attacker, HitArgs p_args) => OnHit?.Invoke(this, p_args);

        public void Die() => OnDeath?.Invoke();
    }
}
