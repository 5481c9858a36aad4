// Working replacement for the game's hit arguments (ElleLia.VF.Combat).
namespace ElleLia.VF.Combat.Data
{
    public class HitArgs
    {
        public float Damage { get; }

        public HitArgs(float p_damage)
        {
            Damage = p_damage;
        }
    }
}
