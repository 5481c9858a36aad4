/*
 * Contract for a per-object poison manager, initialized and disposed with its object, whose one
 * event passes a bool and a SurvivalVFXType.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Detection.Data;
using ElleLia.VF.Props;

namespace ElleLia.VF.Survival.Logic
{
    public interface IPoisonObjectManager : ILogicManager<IObjectContainer>, IInitializeElement, IDisposeElement
    {
        event Action<bool, SurvivalVFXType> OnPoisonEffectChange;
    }
}
