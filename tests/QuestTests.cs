/*
 * Checks the survival quest nodes by enabling each one on the test player and counting the
 * OnProcess and OnUpdate events it raises while stats, item use, rests and washes change. The
 * hunger and thirst nodes track a stat toward a goal of 80 and complete when an item is used at
 * the goal. The rest, washing and wound nodes complete when the matching action finishes or
 * bleeding clears. The logic nodes add or remove effects when executed.
 */
using System;
using ElleLia.Core.Input.Logic;
using ElleLia.Core.Quests.Logic;
using ElleLia.VF.Items.Data;
using ElleLia.VF.Items.Inventory.Logic;
using ElleLia.VF.Survival.Example;
using ElleLia.VF.Survival.Logic;
using UnityEngine;
using Xunit;

namespace ElleLia.VF.Survival.Tests
{
    public class QuestTests
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so every test gets its own
        /// started host and counters starting at zero.
        /// </summary>
        private readonly SurvivalHost _host = TestScene.Started();
        private int _processed, _updated;

        /// <summary>
        /// The counters are subscribed before Initialize and Enable, so a node that completes
        /// during Enable is still counted; the goal and wound tests rely on this.
        /// </summary>
        private T Enabled<T>(T p_node) where T : QuestNode
        {
            p_node.OnProcess += _ => _processed++;
            p_node.OnUpdate += _ => _updated++;
            p_node.Initialize(_host.Player);
            p_node.Enable(_host.Player);
            return p_node;
        }

        [Theory]
        [InlineData(typeof(HungryQuestNode), SurvivalHost.NUTRITION, "Eat something")]
        [InlineData(typeof(ThirstyQuestNode), SurvivalHost.HYDRATION, "Drink something")]
        public void NeedQuests_CompleteWhenAnItemBringsTheValueToTheGoal(Type p_node, uint p_stat, string p_text)
        {
            // With the stat at 50 the objective reads 50/80, and enabling must not complete the
            // node.
            _host.Stat(p_stat).SetValue(50f);
            QuestNode l_node = Enabled((QuestNode)Activator.CreateInstance(p_node));
            Assert.Equal(0, _processed);
            Assert.Equal($"{p_text} (50/80)", l_node.GetObjectiveText());

            // 79.6 is just short of the goal of 80, so using an item updates the node without
            // completing it; by this point two updates have been counted.
            _host.Stat(p_stat).SetValue(79.6f);
            _host.Player.GetElement<IItemUsageObjectManager>(true).UseItem(new UsableItem("Bread"));
            Assert.Equal(0, _processed);
            Assert.Equal(2, _updated);

            _host.Stat(p_stat).SetValue(80f);
            _host.Player.GetElement<IItemUsageObjectManager>(true).UseItem(new UsableItem("Water"));
            Assert.Equal(1, _processed);

            // The count of four updates is checked after a stat change made while the node is
            // disabled.
            l_node.Disable(_host.Player);
            _host.Stat(p_stat).SetValue(10f);
            Assert.Equal(4, _updated);
        }

        [Fact]
        public void NeedQuests_CompleteOnEnablingAtTheGoal()
        {
            // The host's starting nutrition and hydration already meet both goals, so each node
            // completes on Enable, giving two processed.
            Enabled(new HungryQuestNode());
            Enabled(new ThirstyQuestNode());

            Assert.Equal(2, _processed);
        }

        [Fact]
        public void RestQuest_CompletesWhenARestFinishes()
        {
            QuestNode l_node = Enabled(new RestQuestNode());
            // A wash running its full 50 frames must not complete the rest quest.
            _host.PlayerInteraction.Interact(_host.WashingSpot.GetElement<IWashingInteractableManager>(true), new RaycastHit());
            HostLoop.Frames(50, 0.1f);
            Assert.Equal(0, _processed);

            _host.PlayerInteraction.Interact(_host.Bed.GetElement<IRestInteractableManager>(true), new RaycastHit());
            // Submit confirms the rest panel, and 120 frames of 0.1 s let the rest run to its end.
            _host.Scene.GetElement<IInputSceneManager>(true).UiInputLayout.Submit.Perform();
            HostLoop.Frames(120, 0.1f);

            Assert.Equal(1, _processed);
            Assert.Equal("Rest in a bed", l_node.GetObjectiveText());

            // A second rest completes the node again, so the node keeps listening after its first
            // completion.
            _host.PlayerInteraction.Interact(_host.Bed.GetElement<IRestInteractableManager>(true), new RaycastHit());
            _host.Scene.GetElement<IInputSceneManager>(true).UiInputLayout.Submit.Perform();
            HostLoop.Frames(120, 0.1f);
            Assert.Equal(2, _processed);
        }

        [Fact]
        public void WashingQuest_CompletesWhenAWashFinishes()
        {
            QuestNode l_node = Enabled(new WashingQuestNode());
            _host.PlayerInteraction.Interact(_host.Bed.GetElement<IRestInteractableManager>(true), new RaycastHit());
            // Cancel closes the rest panel without resting, so the washing quest stays
            // unprocessed.
            _host.Scene.GetElement<IInputSceneManager>(true).UiInputLayout.Cancel.Perform();
            Assert.Equal(0, _processed);

            _host.PlayerInteraction.Interact(_host.WashingSpot.GetElement<IWashingInteractableManager>(true), new RaycastHit());
            HostLoop.Frames(50, 0.1f);

            Assert.Equal(1, _processed);
            Assert.Equal("Wash yourself", l_node.GetObjectiveText());
        }

        [Fact]
        public void HealWoundsQuest_CompletesWhenBleedingGoes_OrAtOnceWithout()
        {
            // With no bleeding, the node completes as soon as it is enabled.
            Enabled(new HealWoundsQuestNode());
            Assert.Equal(1, _processed);

            _host.Stat(SurvivalHost.BLEEDING).SetValue(1f);
            QuestNode l_node = Enabled(new HealWoundsQuestNode());
            Assert.Equal(1, _processed);
            // Clearing bleeding processes both enabled wound nodes, the first one for a second
            // time, so the count goes from 1 to 3.
            _host.Stat(SurvivalHost.BLEEDING).SetValue(0f);

            Assert.Equal(3, _processed);
            Assert.Equal("Stop the bleeding", l_node.GetObjectiveText());
        }

        [Fact]
        public void LogicNodes_SetBleedingAndDirtiness()
        {
            new BleedingLogicNode().Execute(_host.Player);
            new DirtinessLogicNode().Execute(_host.Player);
            Assert.Equal(new[] { "BleedingEffect", "DirtyEffect" }, TestScene.EffectNames(_host));

            // With _addEffect set to false through Inspector.Set, executing the same kinds of node
            // removes the effects and leaves none.
            Inspector.Set(new BleedingLogicNode(), "_addEffect", false).Execute(_host.Player);
            Inspector.Set(new DirtinessLogicNode(), "_addEffect", false).Execute(_host.Player);
            Assert.Empty(TestScene.EffectNames(_host));
        }
    }
}
