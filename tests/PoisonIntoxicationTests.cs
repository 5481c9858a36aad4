/*
 * Checks poison and intoxication on a started host. Poison has a lower poisoned band and an upper
 * toxicated one, and its VFX event follows the toxicated effect. Intoxication moves through tipsy,
 * drunk and wasted states that push chromatic aberration and lens distortion params to the
 * post-processing manager and mark the player as wasted. It ends with a wake-up that resets
 * everything, including a hidden HUD panel.
 */
using System.Collections.Generic;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Notification.Data;
using ElleLia.VF.Survival.Example;
using ElleLia.VF.Survival.Logic;
using ElleLia.VF.UI.Presentation;
using ElleLia.VF.Visualization.Logic;
using Xunit;

namespace ElleLia.VF.Survival.Tests
{
    public class PoisonIntoxicationTests
    {
        [Fact]
        public void Poison_ToxicatedRaisesTheVfxEvent_AndGoesOnlyAtZero()
        {
            SurvivalHost l_host = TestScene.Started();
            List<(bool, SurvivalVFXType)> l_changes = new List<(bool, SurvivalVFXType)>();
            l_host.Player.GetElement<IPoisonObjectManager>(true).OnPoisonEffectChange += (p_on, p_type) => l_changes.Add((p_on, p_type));
            IExhaustibleStatistic l_poison = l_host.Stat(SurvivalHost.POISON);

            // From clean, 60 gives the toxicated effect at once; a fall to 5 keeps it, and only 0
            // removes it, with the VFX event raised once on and once off.
            l_poison.SetValue(60f);
            Assert.Equal(new[] { "ToxicatedEffect" }, TestScene.EffectNames(l_host));
            l_poison.SetValue(5f);
            Assert.Equal(new[] { "ToxicatedEffect" }, TestScene.EffectNames(l_host));
            l_poison.SetValue(0f);

            Assert.Empty(TestScene.EffectNames(l_host));
            Assert.Equal(new[] { (true, SurvivalVFXType.Poison), (false, SurvivalVFXType.Poison) }, l_changes);
        }

        [Fact]
        public void Poison_RisesToToxicatedAndFallsBackToPoisoned()
        {
            SurvivalHost l_host = TestScene.Started();
            List<(bool, SurvivalVFXType)> l_changes = new List<(bool, SurvivalVFXType)>();
            l_host.Player.GetElement<IPoisonObjectManager>(true).OnPoisonEffectChange += (p_on, p_type) => l_changes.Add((p_on, p_type));
            IExhaustibleStatistic l_poison = l_host.Stat(SurvivalHost.POISON);

            // Unlike the previous test, where a fall from 60 to 5 kept ToxicatedEffect, here the
            // earlier stop at 10 in the poisoned band makes a fall to 30 turn back to
            // PoisonedEffect; one voice line is said at 10 and one at 60.
            l_poison.SetValue(10f);
            l_poison.SetValue(60f);
            Assert.Equal(new[] { "ToxicatedEffect" }, TestScene.EffectNames(l_host));
            Assert.Equal(2, l_host.Notifications.Said.Count);
            l_poison.SetValue(30f);

            Assert.Equal(new[] { "PoisonedEffect" }, TestScene.EffectNames(l_host));
            // The VFX event goes on with the toxicated effect and off on leaving it, even though
            // poisoning is still active.
            Assert.Equal(new[] { (true, SurvivalVFXType.Poison), (false, SurvivalVFXType.Poison) }, l_changes);
        }

        [Theory]
        [InlineData(9f, null, 0)]
        [InlineData(10f, "PoisonedEffect", 1)]
        [InlineData(50f, "ToxicatedEffect", 0)]
        public void Poison_BandsFromClean(float p_value, string p_effect, int p_said)
        {
            SurvivalHost l_host = TestScene.Started();

            // From a fresh host, 9 stays below the poisoned band, 10 enters it with one voice
            // line, and a direct jump to 50 gives the toxicated effect without any.
            l_host.Stat(SurvivalHost.POISON).SetValue(p_value);

            Assert.Equal(p_effect == null ? new string[0] : new[] { p_effect }, TestScene.EffectNames(l_host));
            Assert.Equal(p_said, l_host.Notifications.Said.Count);
        }

        [Fact]
        public void Intoxication_StatesCameraEffectsWastedStatusAndWakeUp()
        {
            SurvivalHost l_host = TestScene.Started();
            IIntoxicationObjectManager l_manager = l_host.Player.GetElement<IIntoxicationObjectManager>(true);
            IPostProcessingSceneManager l_postProcessing = l_host.Scene.GetElement<IPostProcessingSceneManager>(true);
            TargetPlayerManager l_targetPlayer = l_host.Player.GetElement<TargetPlayerManager>(true);
            HUDPanelController l_hud = l_host.Ui.GetPanel<HUDPanelController>();
            int l_changes = 0;
            l_manager.OnStateChanged += () => l_changes++;
            IExhaustibleStatistic l_intoxication = l_host.Stat(SurvivalHost.INTOXICATION);

            // At 25 the tipsy state publishes the config's own chromatic aberration object, and
            // the lens distortion shown is one published by the intoxication manager itself.
            l_intoxication.SetValue(25f);
            Assert.Equal(new[] { "TipsyEffect" }, TestScene.EffectNames(l_host));
            Assert.Same(l_host.Config.TipsyChromaticAberration, l_postProcessing.CurrentChromaticAberration);
            Assert.Same(l_manager, l_postProcessing.CurrentLensDistortion.Publisher);

            // At 55 the drunk state's configured lens distortion replaces it, yet the player is
            // not counted as wasted.
            l_intoxication.SetValue(55f);
            Assert.Equal(IntoxicationState.Drunk, l_manager.IntoxicationState);
            Assert.Same(l_host.Config.DrunkLensDistortion, l_postProcessing.CurrentLensDistortion);
            Assert.False(l_targetPlayer.IsWasted());

            // At 85 each of the three steps has raised OnStateChanged once and said one voice
            // line.
            l_intoxication.SetValue(85f);
            Assert.Equal(new[] { "WastedEffect" }, TestScene.EffectNames(l_host));
            Assert.True(l_targetPlayer.IsWasted());
            Assert.Equal(3, l_changes);
            Assert.Equal(3, l_host.Notifications.Said.Count);

            // The HUD is hidden first so the assert below proves WakeUp shows it again; waking
            // also sets intoxication to 0, removes the effect and drops the chromatic aberration.
            l_hud.ShowHidePanel(false);
            l_targetPlayer.WakeUp();

            Assert.Equal(0f, l_intoxication.GetValue());
            Assert.Empty(TestScene.EffectNames(l_host));
            Assert.Null(l_postProcessing.CurrentChromaticAberration);
            Assert.True(l_hud.IsActive);
        }

        [Fact]
        public void Intoxication_WastedIgnoresRisesButSoberingClearsEverything()
        {
            SurvivalHost l_host = TestScene.Started();
            IExhaustibleStatistic l_intoxication = l_host.Stat(SurvivalHost.INTOXICATION);
            // Jumping straight to 90 enters the wasted state, and a fall to 30 still keeps
            // WastedEffect.
            l_intoxication.SetValue(90f);

            l_intoxication.SetValue(30f);
            Assert.Equal(new[] { "WastedEffect" }, TestScene.EffectNames(l_host));

            // Only the drop to 10 sobers the player: the state is None, with no effects and no
            // lens distortion, and not one voice line is said in the whole test.
            l_intoxication.SetValue(10f);
            Assert.Equal(IntoxicationState.None, l_host.Player.GetElement<IIntoxicationObjectManager>(true).IntoxicationState);
            Assert.Empty(TestScene.EffectNames(l_host));
            Assert.Null(l_host.Scene.GetElement<IPostProcessingSceneManager>(true).CurrentLensDistortion);
            Assert.Empty(l_host.Notifications.Said);
        }
    }
}
