// Working replacement for the framework's statistics manager: an object's statistics by id (ElleLia.Core).
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using UnityEngine;

namespace ElleLia.Core.Statistics.Logic
{
    public class StatisticsObjectManager : LogicManager<IObjectContainer>, IStatisticsObjectManager
    {
        private readonly IStatistic[] _statistics;

        public StatisticsObjectManager(IObjectContainer p_container, params IStatistic[] p_statistics) : base(p_container) => _statistics = p_statistics;

        public IEnumerable<IExhaustibleStatistic> Regenerables => _statistics.OfType<IExhaustibleStatistic>().Where(x => x.RegenerationValue != 0f).ToArray();

        public IStatistic GetStatistic(UintID p_id, bool p_required = false) => Find(_statistics, p_id, p_required);

        public IExhaustibleStatistic GetExhaustibleStatistic(UintID p_id, bool p_required = false) => Find(_statistics.OfType<IExhaustibleStatistic>(), p_id, p_required);

        private static T Find<T>(IEnumerable<T> p_statistics, UintID p_id, bool p_required) where T : class, IStatistic
        {
            T l_statistic = p_statistics.FirstOrDefault(x => x.ID == p_id);
            if (l_statistic == null && p_required) Debug.LogError($"StatisticsObjectManager: required {typeof(T).Name} {p_id} is missing.");
            return l_statistic;
        }
    }
}
