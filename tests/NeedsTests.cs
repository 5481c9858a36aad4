/*
 * Checks the needs bands for nutrition, hydration and rest on a started host. Setting a statistic
 * directly must switch the matching effect, change health regeneration, say the right voice line
 * and clear everything when the value rises again. The last two tests check that death clears the
 * needs effects within the Die call and that a disposed player container no longer changes any
 * effect. Effects are compared as whole name arrays, so each assert also proves that no other
 * effect is active.
 */
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Notification.Data;
using ElleLia.VF.Survival.Example;
using UnityEngine;
using Xunit;

namespace ElleLia.VF.Survival.Tests
{
    public class NeedsTests
    {
        [Fact]
        public void Hunger_AppliesHungerThenStarvation_AndUndoesThemAbove()
        {
            SurvivalHost l_host = TestScene.Started();
            IExhaustibleStatistic l_nutrition = l_host.Stat(SurvivalHost.NUTRITION);

            // At 30 hunger blocks health regeneration and halves it from 1 to 0.5, and the hungry
            // line is said once.
            l_nutrition.SetValue(30f);
            Assert.Equal(new[] { "HungerEffect" }, TestScene.EffectNames(l_host));
            Assert.Equal(RegenerationMode.EffectBlocked, l_host.Stat(SurvivalHost.HEALTH).CurrentRegenerationMode);
            Assert.Equal(0.5f, TestScene.PlainStat(l_host, SurvivalHost.HEALTH_REGEN).GetValue());
            Assert.Equal(new[] { VoiceNotificationType.SurvivalConditionHungry }, l_host.Notifications.Said);

            // At 10 starvation replaces hunger rather than joining it, regeneration reads 1 again,
            // and a second voice line is said on moving between the bands.
            l_nutrition.SetValue(10f);
            Assert.Equal(new[] { "StarvationEffect" }, TestScene.EffectNames(l_host));
            Assert.Equal(1f, TestScene.PlainStat(l_host, SurvivalHost.HEALTH_REGEN).GetValue());
            Assert.Equal(2, l_host.Notifications.Said.Count);

            // 31 is just above the first band, so both effects go and the regeneration mode
            // returns to Normal.
            l_nutrition.SetValue(31f);
            Assert.Empty(TestScene.EffectNames(l_host));
            Assert.Equal(RegenerationMode.Normal, l_host.Stat(SurvivalHost.HEALTH).CurrentRegenerationMode);
        }

        [Fact]
        public void Thirst_AppliesThirstThenDehydration_AndSaysThirst()
        {
            SurvivalHost l_host = TestScene.Started();
            IExhaustibleStatistic l_hydration = l_host.Stat(SurvivalHost.HYDRATION);

            // Both thirst bands say the Thirst line, once on entering at 20 and once on moving
            // down to 5.
            l_hydration.SetValue(20f);
            Assert.Equal(new[] { "ThirstEffect" }, TestScene.EffectNames(l_host));
            l_hydration.SetValue(5f);
            Assert.Equal(new[] { "DehydrationEffect" }, TestScene.EffectNames(l_host));
            Assert.Equal(new[] { VoiceNotificationType.Thirst, VoiceNotificationType.Thirst }, l_host.Notifications.Said);
            l_hydration.SetValue(100f);
            Assert.Empty(TestScene.EffectNames(l_host));
        }

        [Fact]
        public void Tiredness_AppliesTirednessThenExhaustion_AndSaysTired()
        {
            SurvivalHost l_host = TestScene.Started();
            IExhaustibleStatistic l_rest = l_host.Stat(SurvivalHost.REST);

            // Tiredness lowers regeneration to 0.75, a smaller cut than hunger's 0.5.
            l_rest.SetValue(25f);
            Assert.Equal(new[] { "TirednessEffect" }, TestScene.EffectNames(l_host));
            Assert.Equal(0.75f, TestScene.PlainStat(l_host, SurvivalHost.HEALTH_REGEN).GetValue());
            l_rest.SetValue(0f);
            Assert.Equal(new[] { "ExhaustionEffect" }, TestScene.EffectNames(l_host));
            Assert.Equal(new[] { VoiceNotificationType.SurvivalConditionTired, VoiceNotificationType.SurvivalConditionTired }, l_host.Notifications.Said);
            l_rest.SetValue(60f);
            Assert.Empty(TestScene.EffectNames(l_host));
        }

        // Hunger, thirst and tiredness share their bands: at or under a threshold is in, the voice is said entering the first band
        // and moving from it to the second, not when a value falls straight into the second.
        [Theory]
        [InlineData(SurvivalHost.NUTRITION, 30.5f, null, 0)]
        [InlineData(SurvivalHost.NUTRITION, 30f, "HungerEffect", 1)]
        [InlineData(SurvivalHost.NUTRITION, 10.5f, "HungerEffect", 1)]
        [InlineData(SurvivalHost.NUTRITION, 10f, "StarvationEffect", 0)]
        [InlineData(SurvivalHost.HYDRATION, 30f, "ThirstEffect", 1)]
        [InlineData(SurvivalHost.HYDRATION, 10f, "DehydrationEffect", 0)]
        [InlineData(SurvivalHost.REST, 30f, "TirednessEffect", 1)]
        [InlineData(SurvivalHost.REST, 10f, "ExhaustionEffect", 0)]
        public void Needs_BandsFromFull(uint p_stat, float p_value, string p_effect, int p_said)
        {
            // Each case starts from a fresh host, so the value is reached in one step: 30.5 is
            // outside the bands, 10.5 is still only in the first, and a direct drop to 10 gives
            // the second band's effect with no voice line.
            SurvivalHost l_host = TestScene.Started();

            l_host.Stat(p_stat).SetValue(p_value);

            Assert.Equal(p_effect == null ? new string[0] : new[] { p_effect }, TestScene.EffectNames(l_host));
            Assert.Equal(p_said, l_host.Notifications.Said.Count);
        }

        [Fact]
        public void Needs_DeathRemovesTheirEffects()
        {
            SurvivalHost l_host = TestScene.Started();
            // Three needs are put into bands and the player dies without any host frame, so the
            // effects must be removed by the death call itself.
            l_host.Stat(SurvivalHost.NUTRITION).SetValue(20f);
            l_host.Stat(SurvivalHost.HYDRATION).SetValue(5f);
            l_host.Stat(SurvivalHost.REST).SetValue(20f);

            l_host.Player.GetElement<ElleLia.VF.Combat.Logic.ITarget>(true).Die();

            Assert.Empty(TestScene.EffectNames(l_host));
        }

        [Fact]
        public void Survival_DisposedManagersLeaveEffectsToALaterDeath()
        {
            SurvivalHost l_host = TestScene.Started();
            // One frame runs before the stats change; then three needs go to 20 and four other
            // stats to 60, and the snapshot taken here must hold eight effect names.
            HostLoop.Frame(0.1f);
            foreach (uint l_stat in new[] { SurvivalHost.NUTRITION, SurvivalHost.HYDRATION, SurvivalHost.REST })
                l_host.Stat(l_stat).SetValue(20f);
            foreach (uint l_stat in new[] { SurvivalHost.POISON, SurvivalHost.INTOXICATION, SurvivalHost.DIRTINESS, SurvivalHost.BLEEDING })
                l_host.Stat(l_stat).SetValue(60f);
            string[] l_effects = TestScene.EffectNames(l_host);

            // After the player container is disposed, neither a death nor clearing bleeding may
            // change that snapshot, in names or in order.
            l_host.Player.Dispose();
            l_host.Player.GetElement<ElleLia.VF.Combat.Logic.ITarget>(true).Die();
            l_host.Stat(SurvivalHost.BLEEDING).SetValue(0f);

            Assert.Equal(8, l_effects.Length);
            Assert.Equal(l_effects, TestScene.EffectNames(l_host));
        }
    }
}
