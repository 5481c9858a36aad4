/*
 * A quest objective that completes when the player's nutrition reaches a configured minimum, 80 by
 * default. The threshold is tested on enable and after each item use, and every change to the
 * nutrition statistic refreshes the objective display. OnInitialize must cache both managers
 * before enabling.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Quests.Logic;
using ElleLia.VF.Items.Data;
using ElleLia.VF.Items.Inventory.Logic;
using UnityEngine;

namespace ElleLia.VF.Survival.Logic
{
    [NodeGroup("Survival")]
    public class HungryQuestNode : QuestNode
    {
        private static readonly string _key = "hungry";

        [SerializeField]
        private int _minNutritionValue = 80;

        private IItemUsageObjectManager _itemUsageManager;
        private INutritionObjectManager _nutritionManager;

        protected override void OnInitialize(IObjectContainer p_playerContainer)
        {
            _itemUsageManager = p_playerContainer.GetElement<IItemUsageObjectManager>(true);
            _nutritionManager = p_playerContainer.GetElement<INutritionObjectManager>(true);
        }

        protected override void OnEnabled(IObjectContainer p_playerContainer)
        {
            _itemUsageManager.OnUsedItem += UsedItemHandler;
            _nutritionManager.Statistic.OnValueUpdate += ValueUpdatedHandler;

            // The threshold is inclusive: with the default minimum, a nutrition value of exactly
            // 80 completes the objective at once.
            if (_nutritionManager.Value >= _minNutritionValue)
            {
                PublishOnProcess();
            }
        }

        protected override void OnDisabled(IObjectContainer p_playerContainer)
        {
            _itemUsageManager.OnUsedItem -= UsedItemHandler;
            _nutritionManager.Statistic.OnValueUpdate -= ValueUpdatedHandler;
        }

        protected void UsedItemHandler(UsableItem p_usableItem)
        {
            PublishOnUpdate();

            // ValueUpdatedHandler only publishes an update, so within this node the threshold is
            // tested here and in OnEnabled alone.
            if (_nutritionManager.Value < _minNutritionValue)
            {
                return;
            }

            PublishOnProcess();
        }

        public override string GetObjectiveText()
        {
            // The format arguments are the rounded current nutrition and the minimum; rounding
            // affects only the text, so 79.7 shows as 80 while the check against 80 still fails.
            return string.Format(LocalizationManager.GetLocalizedText("Quests", _key), Mathf.Round(_nutritionManager.Value), _minNutritionValue);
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
