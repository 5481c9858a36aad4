/*
 * Kinds of visual effect for survival states; None has the value 0 and is the default.
 */
namespace ElleLia.VF.Survival.Logic
{
    public enum SurvivalVFXType
    {
        None,
        Bleeding,
        Poison
    }
}
