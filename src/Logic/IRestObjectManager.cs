/*
 * Contract for a per-object rest manager, initialized and disposed with its object, that exposes
 * its rest exhaustible statistic.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Statistics.Logic;

namespace ElleLia.VF.Survival.Logic
{
    public interface IRestObjectManager : ILogicManager<IObjectContainer>, IInitializeElement, IDisposeElement
    {
        IExhaustibleStatistic RestExStat { get; }
    }
}
