/*
 * A quest logic node that, when executed, makes the player fully dirty or clean by writing to the
 * dirtiness exhaustible statistic.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Quests.Logic;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Survival.Data;
using UnityEngine;

namespace ElleLia.VF.Survival.Logic
{
    internal class DirtinessLogicNode : LogicNode
    {
        [SerializeField] private bool _addEffect = true;

        protected override void OnExecute(IObjectContainer p_playerContainer)
        {
            IStatisticsObjectManager statistics = p_playerContainer.GetElement<IStatisticsObjectManager>(true);
            IExhaustibleStatistic effectStatistic = statistics.GetExhaustibleStatistic(DirtyEffectDefinitionSO.DirtinessExStatID, true);
            // With _addEffect set the statistic is written as 100, otherwise 0, replacing whatever
            // value it held before.
            effectStatistic.SetValue(_addEffect ? 100 : 0);
        }

        protected override string SaveRegisterGuid()
        {
            return null;
        }
    }
}
