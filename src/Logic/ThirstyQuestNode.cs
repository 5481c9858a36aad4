/*
 * A quest objective that completes when the player's hydration reaches a configured minimum, 80 by
 * default. The threshold is tested on enable and after every item use, while any change to the
 * hydration statistic only refreshes the objective display.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Quests.Logic;
using ElleLia.VF.Items.Data;
using ElleLia.VF.Items.Inventory.Logic;
using UnityEngine;

namespace ElleLia.VF.Survival.Logic
{
    [NodeGroup("Survival")]
    public class ThirstyQuestNode : QuestNode
    {
        private static readonly string _key = "thirsty";

        [SerializeField]
        private int _minHydrationValue = 80;

        private IItemUsageObjectManager _itemUsageManager;
        private IHydrationObjectManager _hydrationManager;

        protected override void OnInitialize(IObjectContainer p_playerContainer)
        {
            _itemUsageManager = p_playerContainer.GetElement<IItemUsageObjectManager>(true);
            _hydrationManager = p_playerContainer.GetElement<IHydrationObjectManager>(true);
        }

        protected override void OnEnabled(IObjectContainer p_playerContainer)
        {
            // Handlers are attached before the threshold test, and OnInitialize must already have
            // cached both managers.
            _itemUsageManager.OnUsedItem += UsedItemHandler;
            _hydrationManager.Statistic.OnValueUpdate += ValueUpdatedHandler;

            if (_hydrationManager.Value >= _minHydrationValue)
            {
                PublishOnProcess();
            }
        }

        protected override void OnDisabled(IObjectContainer p_playerContainer)
        {
            _itemUsageManager.OnUsedItem -= UsedItemHandler;
            _hydrationManager.Statistic.OnValueUpdate -= ValueUpdatedHandler;
        }

        protected void UsedItemHandler(UsableItem p_usableItem)
        {
            PublishOnUpdate();

            // ValueUpdatedHandler never tests the threshold, so within this node hydration gained
            // outside item usage completes the objective only at the next item use or enable.
            if (_hydrationManager.Value < _minHydrationValue)
            {
                return;
            }

            PublishOnProcess();
        }

        public override string GetObjectiveText()
        {
            // Arguments are the rounded current hydration and the minimum; at 79.7 the text shows
            // 80 against a minimum of 80 although the objective is not met.
            return string.Format(LocalizationManager.GetLocalizedText("Quests", _key), Mathf.Round(_hydrationManager.Value), _minHydrationValue);
        }

        private void ValueUpdatedHandler()
        {
            PublishOnUpdate();
        }

        protected override string SaveRegisterGuid()
        {
            return null;
        }
    }
}
