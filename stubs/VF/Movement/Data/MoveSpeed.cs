// Working replacement for the game's movement speeds (ElleLia.VF.Movement).
namespace ElleLia.VF.Movement.Data
{
    public enum MoveSpeed
    {
        Walk,
        Run,
        Sprint
    }
}
