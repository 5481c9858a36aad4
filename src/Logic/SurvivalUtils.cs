/*
 * Applies or undoes survival effects on an object's statistics. One method adds or removes
 * configured modifiers on the stats they reference. The other blocks or restores regeneration of
 * exhaustible stats. The bool argument picks the direction, so undoing means calling again with
 * the same arrays and the opposite flag. A null stats manager or an empty or null array makes
 * either call do nothing.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Statistics.Data;
using ElleLia.Core.Statistics.Logic;

namespace ElleLia.VF.Survival.Logic
{
    public static class SurvivalUtils
    {
        public static void SetStatsModifiers(IStatisticsObjectManager p_stats, StatModifiersReference[] p_modifiers, bool p_add)
        {
            if (p_stats == null)
            { return; }

            if (p_modifiers != null && p_modifiers.Length > 0)
            {
                for (int i_mods = 0; i_mods < p_modifiers.Length; i_mods++)
                {
                    UintID l_statID = p_modifiers[i_mods].StatID;
                    // Stats the object does not have come back null and are skipped, so one
                    // configuration can be shared by objects with different stat sets.
                    IStatistic l_stat = p_stats.GetStatistic(l_statID);

                    if (l_stat != null)
                    {
                        for (int i_mod = 0; i_mod < p_modifiers[i_mods].Modifiers.Length; i_mod++)
                        {
                            // Removal passes the same modifier instances held in the array, so
                            // undoing depends on the caller reusing the array used when adding.
                            if (p_add)
                            { l_stat.AddModifier(p_modifiers[i_mods].Modifiers[i_mod]); }
                            else
                            { l_stat.RemoveModifier(p_modifiers[i_mods].Modifiers[i_mod]); }
                        }
                    }
                }
            }
        }

        public static void SetRegenerationBlockModifiers(IStatisticsObjectManager p_stats, InspectorExhaustibleStatisticReference[] p_exStats, bool p_block)
        {
            if (p_stats == null)
            { return; }

            if (p_exStats != null && p_exStats.Length > 0)
            {
                for (int i = 0; i < p_exStats.Length; i++)
                {
                    // The inspector reference holds a ulong-based ID; it is wrapped and converted
                    // to the uint ID the lookup takes.
                    UintID l_statID = new UlongID(p_exStats[i].ReferenceID).GetUintID();
                    IExhaustibleStatistic l_stat = p_stats.GetExhaustibleStatistic(l_statID);

                    if (p_block)
                    {
                        if (l_stat != null)
                        { l_stat.SetRegenerationMode(RegenerationMode.EffectBlocked); }
                    }
                    else
                    {
                        // Unblocking resets the regeneration mode, not setting any specific one.
                        if (l_stat != null)
                        { l_stat.ResetRegenerationMode(); }
                    }
                }
            }
        }
    }
}
