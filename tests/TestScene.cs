/*
 * Provides shared helpers for the survival tests: building and starting a host, listing the
 * player's effect names, and fetching a statistic by its numeric id.
 */
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Survival.Example;

namespace ElleLia.VF.Survival.Tests
{
    internal static class TestScene
    {
        public static SurvivalHost Started()
        {
            SurvivalHost l_host = new SurvivalHost();
            l_host.Start();
            return l_host;
        }

        public static string[] EffectNames(SurvivalHost p_host)
        {
            // Each name is taken from the type that declares the effect's data type, and the names
            // are sorted, so assertions list them alphabetically.
            return p_host.Effects.GetEffects(p_host.Player).Select(x => x.Data.GetType().DeclaringType.Name).OrderBy(x => x).ToArray();
        }

        public static IStatistic PlainStat(SurvivalHost p_host, uint p_id)
        {
            return p_host.Player.GetElement<IStatisticsObjectManager>(true).GetStatistic(new UintID(p_id), true);
        }
    }
}
