/*
 * Contract for a temperature source inside an object container. It is detectable and switchable,
 * exposes a temperature statistic and a TemperatureObjectManager.State, and raises an event when
 * that state changes.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Detection.Data;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Items;

namespace ElleLia.VF.Survival.Logic
{
    public interface ITemperatureObjectManager : IDetectable, IInitializeElement, IContainerElement, IDisposeElement, ISwitchableElement, IContainerElement<IObjectContainer>
    {
        event Action OnStateChanged;
        IStatistic TemperatureStat { get; }
        TemperatureObjectManager.State TemperatureState { get; }
        /// <summary>
        /// Assign and Unassign are declared as a pair; the interface gives no behavior for either.
        /// </summary>
        void Assign();
        void Unassign();
    }
}
