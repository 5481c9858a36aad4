/*
 * Bit flags that pick survival systems and can be combined, e.g. Nutrition | Rest = 1 + 4 = 5. No
 * member has the value 0, so 0 means none are selected.
 */
using System;

namespace ElleLia.VF.Survival.Logic
{
    [Flags]
    public enum SurvivalOptions
    {
        Nutrition = 1 << 0,
        Hydration = 1 << 1,
        Rest = 1 << 2,
        Temperature = 1 << 3,
        Poison = 1 << 4,
        Intoxication = 1 << 5,
        Dirtiness = 1 << 6,
        Bleeding = 1 << 7,
    }
}
