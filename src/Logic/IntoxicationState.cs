/*
 * Intoxication levels in rising order, from None (value 0, the default) to Wasted (value 3).
 */
namespace ElleLia.VF.Survival.Logic
{
    public enum IntoxicationState
    {
        None,
        Tipsy,
        Drunk,
        Wasted
    }
}
