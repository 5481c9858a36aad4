/*
 * Contract for a per-object bleeding manager that is initialized and disposed with its object. It
 * raises events when bleeding is added or removed and when its visual effect changes.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Detection.Data;
using ElleLia.VF.Props;

namespace ElleLia.VF.Survival.Logic
{
    public interface IBleedingObjectManager : ILogicManager<IObjectContainer>, IInitializeElement, IDisposeElement
    {
        event Action OnBleedingAdded;
        event Action OnBleedingRemoved;
        /// <summary>
        /// Passes a bool together with the SurvivalVFXType involved.
        /// </summary>
        event Action<bool, SurvivalVFXType> OnBleedingEffectChange;
    }
}
