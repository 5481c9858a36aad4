/*
 * Contract for the scene-level survival manager. It is initialized and ticked, owns a
 * SurvivalSceneConfigSO, and keeps a set of registered temperature managers.
 */
using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Statistics.Data;
using ElleLia.VF.Survival.Data;

namespace ElleLia.VF.Survival.Logic
{
    public interface ISurvivalSceneManager : ILogicManager<ISceneContainer>, IInitializeElement, ITickElement
    {
        SurvivalSceneConfigSO Config { get; }
        /// <summary>
        /// Maps each registered temperature manager to a StatisticModifier. The map is read-only
        /// here, so Add and Remove are the interface's only way to change it.
        /// </summary>
        IReadOnlyDictionary<ITemperatureObjectManager, StatisticModifier> TemperatureObjectsLookup { get; }
        void AddTemperatureManager(ITemperatureObjectManager p_temp);
        void RemoveTemperatureManager(ITemperatureObjectManager p_temp);
    }
}
