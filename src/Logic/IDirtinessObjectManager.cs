/*
 * Contract for a per-object dirtiness manager, initialized and disposed with its object, that
 * exposes its dirtiness exhaustible statistic.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Statistics.Logic;

namespace ElleLia.VF.Survival.Logic
{
    public interface IDirtinessObjectManager : ILogicManager<IObjectContainer>, IInitializeElement, IDisposeElement
    {
        IExhaustibleStatistic DirtinessExStat { get; }
    }
}
