// Working replacement for the game's hit arguments (ElleLia.VF.Combat).
namespace ElleLia.VF.Combat.Data;

public class HitArgs(float p_damage)
{
    public float Damage { get; } = p_damage;
}
