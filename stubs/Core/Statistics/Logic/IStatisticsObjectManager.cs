// Working replacement for the framework's statistics manager interface (ElleLia.Core).
using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;

namespace ElleLia.Core.Statistics.Logic
{
    public interface IStatisticsObjectManager
    {
        IEnumerable<IExhaustibleStatistic> Regenerables { get; }
        IStatistic GetStatistic(UintID p_id, bool p_required = false);
        IExhaustibleStatistic GetExhaustibleStatistic(UintID p_id, bool p_required = false);
    }
}
