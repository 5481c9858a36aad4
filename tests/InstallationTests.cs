/*
 * Checks how the survival code is wired into containers. It covers the scene installer's manager
 * and config, and an object installer that builds only the managers chosen by its option flags. It
 * also covers the effects manager's handling of an unregistered definition, and the SurvivalUtils
 * helpers that add and remove statistic modifiers and regeneration blocks. The first two tests use
 * a bare SurvivalHost, the others a started one.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Statistics.Data;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Survival.Data;
using ElleLia.VF.Survival.Example;
using ElleLia.VF.Survival.Logic;
using UnityEngine;
using Xunit;

namespace ElleLia.VF.Survival.Tests
{
    public class InstallationTests
    {
        [Fact]
        public void SceneInstaller_CreatesTheSurvivalSceneManagerWithItsConfig()
        {
            // Constructing the host is enough; Assert.IsType also fails on a subclass, so the
            // installer must create exactly SurvivalSceneManager and hand it the host's own config
            // object.
            SurvivalHost l_host = new SurvivalHost();

            SurvivalSceneManager l_manager = Assert.IsType<SurvivalSceneManager>(l_host.Scene.GetElement<ISurvivalSceneManager>());
            Assert.Same(l_host.Config, l_manager.Config);
        }

        [Fact]
        public void ObjectInstaller_CreatesOnlyTheChosenManagers()
        {
            SurvivalHost l_host = new SurvivalHost();

            // Inspector.Set writes the private _options field and returns the installer, so it can
            // be passed inline; the Npc object must get the Nutrition and Bleeding managers and
            // none of the six others checked below.
            ObjectContainer l_object = new ObjectContainer(l_host.Scene, new GameObject("Npc") { tag = "Npc" },
                Inspector.Set(new SurvivalObjectInstaller(), "_options", SurvivalOptions.Nutrition | SurvivalOptions.Bleeding));

            Assert.NotNull(l_object.GetElement<INutritionObjectManager>());
            Assert.NotNull(l_object.GetElement<IBleedingObjectManager>());
            Assert.Null(l_object.GetElement<IHydrationObjectManager>());
            Assert.Null(l_object.GetElement<IRestObjectManager>());
            Assert.Null(l_object.GetElement<ITemperatureObjectManager>());
            Assert.Null(l_object.GetElement<IPoisonObjectManager>());
            Assert.Null(l_object.GetElement<IIntoxicationObjectManager>());
            Assert.Null(l_object.GetElement<IDirtinessObjectManager>());
        }

        [Fact]
        public void Effects_ADefinitionWithoutControllerIsReportedAndNotAdded()
        {
            SurvivalHost l_host = TestScene.Started();
            // A definition created at runtime has no controller registered for it, so AddEffect,
            // here borrowing the configured hunger parameters, is expected to log an error and add
            // nothing.
            HungerEffectDefinitionSO l_unregistered = ScriptableObject.CreateInstance<HungerEffectDefinitionSO>();

            l_host.Effects.AddEffect(l_host.Player, new ICondition[0], l_unregistered, l_host.Config.HungerEffect.Parameters);

            Assert.False(l_host.Effects.HasEffect(l_host.Player, l_unregistered));
            Assert.NotEmpty(Debug.Errors);
        }

        [Fact]
        public void SurvivalUtils_AddsRemovesModifiersAndBlocksResetsRegeneration()
        {
            SurvivalHost l_host = TestScene.Started();
            IStatisticsObjectManager l_stats = l_host.Player.GetElement<IStatisticsObjectManager>(true);
            // Each reference pairs a statistic ID with its modifiers; the health regeneration
            // entry carries a 0.5 modifier flagged true and a 1 flagged false, which together are
            // expected to lift the base of 1 to 3.
            StatModifiersReference[] l_modifiers =
            {
                new StatModifiersReference { StatID = new UintID(SurvivalHost.HEALTH_REGEN), Modifiers = new[] { new StatisticModifier(0.5f, true), new StatisticModifier(1f, false) } },
                new StatModifiersReference { StatID = new UintID(1u), Modifiers = new[] { new StatisticModifier(1f, false) } }
            };
            InspectorExhaustibleStatisticReference[] l_block = { new InspectorExhaustibleStatisticReference { ReferenceID = SurvivalHost.HEALTH }, new InspectorExhaustibleStatisticReference { ReferenceID = 1u } };

            // Both lists also hold an ID of 1, which the asserts never check; adding the block
            // must switch health regeneration to EffectBlocked.
            SurvivalUtils.SetStatsModifiers(l_stats, l_modifiers, true);
            SurvivalUtils.SetRegenerationBlockModifiers(l_stats, l_block, true);
            Assert.Equal(3f, TestScene.PlainStat(l_host, SurvivalHost.HEALTH_REGEN).GetValue());
            Assert.Equal(RegenerationMode.EffectBlocked, l_host.Stat(SurvivalHost.HEALTH).CurrentRegenerationMode);

            // Removing with false must undo both changes exactly, back to 1 and Normal; the calls
            // with a null manager or a null block list must neither throw nor change these values.
            SurvivalUtils.SetStatsModifiers(l_stats, l_modifiers, false);
            SurvivalUtils.SetRegenerationBlockModifiers(l_stats, l_block, false);
            SurvivalUtils.SetStatsModifiers(null, l_modifiers, true);
            SurvivalUtils.SetRegenerationBlockModifiers(l_stats, null, true);
            Assert.Equal(1f, TestScene.PlainStat(l_host, SurvivalHost.HEALTH_REGEN).GetValue());
            Assert.Equal(RegenerationMode.Normal, l_host.Stat(SurvivalHost.HEALTH).CurrentRegenerationMode);
        }
    }
}
