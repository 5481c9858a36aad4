// Working replacement for the game's player movement manager (ElleLia.VF.Movement).
using System;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Movement.Data;

namespace ElleLia.VF.Movement.Logic
{
    public class MovementPlayerManager : LogicManager<IObjectContainer>, IMovementPlayerManager
    {
        public event Func<MoveSpeed, bool> CanChangeMoveSpeedDel;
        public event Func<bool> CanJumpDel;

        public MoveSpeed CurrentMoveSpeed { get; private set; } = MoveSpeed.Run;

        public MovementPlayerManager(IObjectContainer p_container) : base(p_container)
        {
        }

        public bool TryChangeMoveSpeed(MoveSpeed p_speed)
        {
            if (CanChangeMoveSpeedDel != null
                && !CanChangeMoveSpeedDel.GetInvocationList().All(p_voter => ((Func<MoveSpeed, bool>)p_voter)(p_speed)))
            {
                return false;
            }

            CurrentMoveSpeed = p_speed;
            return true;
        }

        public bool TryJump() => VoteUtils.AllTrue(CanJumpDel);

        public void DisableSprint()
        {
            if (CurrentMoveSpeed == MoveSpeed.Sprint)
            {
                CurrentMoveSpeed = MoveSpeed.Run;
            }
        }
    }
}
