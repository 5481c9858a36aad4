/*
 * Contract for a per-object intoxication manager that exposes its current IntoxicationState and an
 * event raised when that state changes.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.VF.Survival.Logic
{
    public interface IIntoxicationObjectManager : ILogicManager<IObjectContainer>, IInitializeElement, IDisposeElement
    {
        event Action OnStateChanged;
        IntoxicationState IntoxicationState { get; }
    }
}
