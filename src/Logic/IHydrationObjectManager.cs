/*
 * Contract for a per-object hydration manager that exposes a float Value and an exhaustible
 * statistic, and has initialize and dispose steps.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Statistics.Logic;

namespace ElleLia.VF.Survival.Logic
{
    public interface IHydrationObjectManager : ILogicManager<IObjectContainer>, IInitializeElement, IDisposeElement
    {
        float Value { get; }
        IExhaustibleStatistic Statistic { get; }
    }
}
