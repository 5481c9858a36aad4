/*
 * Moves the scene clock and checks the player's temperature stat, the temperature state and the
 * resulting effect. It also checks that the per-object modifier is clamped and removed when the
 * player is disabled. The config's Celsius and Fahrenheit range and ideal values are checked for a
 * set-up host and for a fresh instance.
 */
using System.Linq;
using ElleLia.Core.Statistics.Data;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.DateTime.Logic;
using ElleLia.VF.Survival.Data;
using ElleLia.VF.Survival.Example;
using ElleLia.VF.Survival.Logic;
using UnityEngine;
using Xunit;

namespace ElleLia.VF.Survival.Tests
{
    public class TemperatureTests
    {
        [Fact]
        public void Temperature_FollowsMonthAndTimeOfDayThroughItsEffects()
        {
            SurvivalHost l_host = TestScene.Started();
            ITemperatureObjectManager l_temperature = l_host.Player.GetElement<ITemperatureObjectManager>(true);
            IDateTimeSceneManager l_clock = l_host.Scene.GetElement<IDateTimeSceneManager>(true);
            int l_changes = 0;
            l_temperature.OnStateChanged += () => l_changes++;

            // One frame after start, the player's temperature is 27, which gives HotEffect.
            HostLoop.Frame(0.1f);
            Assert.Equal(27f, l_temperature.TemperatureStat.GetValue());
            Assert.Equal(new[] { "HotEffect" }, TestScene.EffectNames(l_host));

            l_clock.TimeLapse(0, 8, 0);
            HostLoop.Frame(0.1f);
            Assert.Equal(TemperatureObjectManager.State.None, l_temperature.TemperatureState);
            Assert.Empty(TestScene.EffectNames(l_host));

            // This lapse brings the temperature to -10, the lower end of the configured Celsius
            // range, together with HypothermiaEffect.
            l_clock.TimeLapse(180, 2, 0);
            HostLoop.Frame(0.1f);
            Assert.Equal(-10f, l_temperature.TemperatureStat.GetValue());
            Assert.Equal(new[] { "HypothermiaEffect" }, TestScene.EffectNames(l_host));

            l_clock.TimeLapse(0, 12, 0);
            HostLoop.Frame(0.1f);
            Assert.Equal(new[] { "ColdEffect" }, TestScene.EffectNames(l_host));

            // A +45 modifier, followed by a manual publish, lifts the state into SunstrokeEffect.
            // The five state changes are Hot, None, Hypothermia, Cold and Sunstroke.
            l_temperature.TemperatureStat.AddModifier(new StatisticModifier(45f, false));
            l_temperature.TemperatureStat.PublishValueUpdate();
            Assert.Equal(new[] { "SunstrokeEffect" }, TestScene.EffectNames(l_host));
            Assert.Equal(5, l_changes);
        }

        [Fact]
        public void Temperature_ModifierIsClampedAndLeavesWithTheDisabledManager()
        {
            SurvivalHost l_host = TestScene.Started();
            ISurvivalSceneManager l_survival = l_host.Scene.GetElement<ISurvivalSceneManager>(true);
            ITemperatureObjectManager l_temperature = l_host.Player.GetElement<ITemperatureObjectManager>(true);
            l_host.Scene.GetElement<IDateTimeSceneManager>(true).TimeLapse(180, 10, 0);

            HostLoop.Frame(0.1f);
            // The scene's lookup holds this object's value clamped at -10.
            Assert.Equal(-10f, l_survival.TemperatureObjectsLookup[l_temperature].Value);

            // Disabling the player removes its lookup entry and the modifier, which drops the stat
            // to 0.
            l_host.Player.Disable();
            Assert.Empty(l_survival.TemperatureObjectsLookup);
            Assert.Equal(0f, l_temperature.TemperatureStat.GetValue());
        }

        [Fact]
        public void Config_TemperatureRangeAndIdealInCelsiusAndFahrenheit()
        {
            SurvivalSceneConfigSO l_config = new SurvivalHost().Config;
            SurvivalSceneConfigSO l_empty = ScriptableObject.CreateInstance<SurvivalSceneConfigSO>();

            // Fahrenheit is C × 9/5 + 32, so -10 gives 14, 35 gives 95, 15 gives 59, and a fresh
            // instance's ideal of 10 gives 50; a fresh instance's range is -30 to 30.
            Assert.Equal(new Vector2Int(-10, 35), l_config.TemperatureRangeCelsius);
            Assert.Equal(new Vector2Int(14, 95), l_config.TemperatureRangeFahrenheit);
            Assert.Equal(15, l_config.IdealTemperatureCelsius);
            Assert.Equal(59, l_config.IdealTemperatureFahrenheit);
            Assert.Equal(new Vector2Int(-30, 30), l_empty.TemperatureRangeCelsius);
            Assert.Equal(10, l_empty.IdealTemperatureCelsius);
            Assert.Equal(50, l_empty.IdealTemperatureFahrenheit);
        }
    }
}
