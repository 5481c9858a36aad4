// Working replacement for the game's player movement contract (ElleLia.VF.Movement).
using System;
using ElleLia.VF.Movement.Data;

namespace ElleLia.VF.Movement.Logic
{
    public interface IMovementPlayerManager
    {
        event Func<MoveSpeed, bool> CanChangeMoveSpeedDel;
        event Func<bool> CanJumpDel;
        MoveSpeed CurrentMoveSpeed { get; }
        bool TryChangeMoveSpeed(MoveSpeed p_speed);
        bool TryJump();
        void DisableSprint();
    }
}
