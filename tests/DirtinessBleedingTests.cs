/*
 * Drives a started survival host through dirtiness and bleeding by setting statistics directly,
 * hitting or killing the player and stepping the shared host loop. It then checks the active
 * effect names, the health regeneration value, voice lines, the bleeding VFX event and posted
 * sounds. Each test builds its own host with TestScene.Started, so no effect or statistic carries
 * over from one test to the next.
 */
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Combat.Data;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Notification.Data;
using ElleLia.VF.Survival.Example;
using ElleLia.VF.Survival.Logic;
using UnityEngine;
using Xunit;

namespace ElleLia.VF.Survival.Tests
{
    public class DirtinessBleedingTests
    {
        [Fact]
        public void Dirtiness_AddsDirtyEffectAndScalesHealthRegeneration()
        {
            SurvivalHost l_host = TestScene.Started();
            IExhaustibleStatistic l_dirtiness = l_host.Stat(SurvivalHost.DIRTINESS);
            IStatistic l_healthRegen = TestScene.PlainStat(l_host, SurvivalHost.HEALTH_REGEN);

            // At 75 the dirty effect is on and regeneration drops from its base of 1 to 0.375; at
            // 100 it reaches 0, and at 49 the effect is gone and the base of 1 is back.
            l_dirtiness.SetValue(75f);
            Assert.Equal(new[] { "DirtyEffect" }, TestScene.EffectNames(l_host));
            Assert.Equal(0.375f, l_healthRegen.GetValue(), 4);

            l_dirtiness.SetValue(100f);
            Assert.Equal(0f, l_healthRegen.GetValue(), 4);

            l_dirtiness.SetValue(49f);
            Assert.Empty(TestScene.EffectNames(l_host));
            Assert.Equal(1f, l_healthRegen.GetValue());
        }

        [Fact]
        public void Bleeding_HitBleedsTicksHealthAndStopsAtZero()
        {
            SurvivalHost l_host = TestScene.Started();
            // A chance of 100 makes the single hit below bleed for certain, so this test does not
            // depend on the random roll.
            Inspector.Set(l_host.Config, "_bleedingChance", 100);
            List<(bool, SurvivalVFXType)> l_changes = new List<(bool, SurvivalVFXType)>();
            l_host.Player.GetElement<IBleedingObjectManager>(true).OnBleedingEffectChange += (p_on, p_type) => l_changes.Add((p_on, p_type));

            l_host.Player.GetElement<ITarget>(true).Hit(null, new HitArgs(20f));
            Assert.Equal(1f, l_host.Stat(SurvivalHost.BLEEDING).GetValue());
            Assert.Contains("BleedingEffect", TestScene.EffectNames(l_host));
            Assert.Equal(new[] { VoiceNotificationType.Bleeding }, l_host.Notifications.Said);

            // Twenty frames of 0.1 seconds are two seconds of bleeding: health is expected to fall
            // from 100 to 95, and the bleeding damage sound to be posted exactly once, on the
            // player's GameObject, since Single throws on zero or several matches.
            HostLoop.Frames(20, 0.1f);
            Assert.Equal(95f, l_host.Stat(SurvivalHost.HEALTH).GetValue());
            Assert.Equal(l_host.Player.GameObject, AK.Wwise.Event.Posted.Single(x => x.Event == l_host.Config.BleedingDamageSfx).Target);

            // Clearing the stat ends the effect; two more seconds leave health at 95, so no damage
            // ticks without bleeding, and the VFX event has fired once on and once off.
            l_host.Stat(SurvivalHost.BLEEDING).SetValue(0f);
            HostLoop.Frames(20, 0.1f);
            Assert.DoesNotContain("BleedingEffect", TestScene.EffectNames(l_host));
            Assert.Equal(95f, l_host.Stat(SurvivalHost.HEALTH).GetValue());
            Assert.Equal(new[] { (true, SurvivalVFXType.Bleeding), (false, SurvivalVFXType.Bleeding) }, l_changes);
        }

        [Theory]
        [InlineData(10f, 100, false)]
        [InlineData(11f, 100, true)]
        [InlineData(50f, 0, false)]
        public void Bleeding_NeedsDamageOverThresholdWithinChance(float p_damage, int p_chance, bool p_bleeds)
        {
            SurvivalHost l_host = TestScene.Started();
            Inspector.Set(l_host.Config, "_bleedingChance", p_chance);

            // A thousand hits make a chance-based bleed all but certain to show whenever it can
            // happen: 10 damage never bleeds even at a chance of 100, 11 does, and a chance of 0
            // never bleeds even at 50 damage.
            for (int i = 0; i < 1000; i++)
                l_host.Player.GetElement<ITarget>(true).Hit(null, new HitArgs(p_damage));

            Assert.Equal(p_bleeds, l_host.HasEffect(l_host.Config.BleedingEffect));
        }

        [Fact]
        public void Bleeding_DeathRemovesIt()
        {
            SurvivalHost l_host = TestScene.Started();
            l_host.Stat(SurvivalHost.BLEEDING).SetValue(1f);

            // Three seconds after death the effect is gone and health is still 100, so the
            // bleeding value of 1 dealt no damage to the dead player.
            l_host.Player.GetElement<ITarget>(true).Die();
            HostLoop.Frames(30, 0.1f);

            Assert.False(l_host.HasEffect(l_host.Config.BleedingEffect));
            Assert.Equal(100f, l_host.Stat(SurvivalHost.HEALTH).GetValue());
        }
    }
}
