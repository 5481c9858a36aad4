/*
 * Exercises resting at the bed through the rest panel. It covers opening the panel by interaction,
 * picking hours with the slider and arrows, confirming or cancelling with the UI input, and the
 * fast time lapse. Its checks cover the clock, stat regeneration and drain, effects, input
 * layouts, HUD alpha and whether the bed can be selected. The tests also cover refusal for an NPC
 * and voice lines being blocked while the panel is open.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Detection.Logic;
using ElleLia.Core.Input.Logic;
using ElleLia.Core.Time.Data;
using ElleLia.Core.Time.Logic;
using ElleLia.VF.DateTime.Logic;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.Notification.Data;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Survival.Example;
using ElleLia.VF.Survival.Logic;
using ElleLia.VF.Survival.Presentation;
using ElleLia.VF.UI.Presentation;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace ElleLia.VF.Survival.Tests
{
    public class RestTests
    {
        private readonly SurvivalHost _host = TestScene.Started();
        /// <summary>
        /// Each accessor looks up the panel and its parts again on every use. In the panel, element
        /// 1 holds the hour slider and arrows, element 2 the hours text, element 3 the current and
        /// next times, and element 4 the rest button.
        /// </summary>
        private RestUIController Panel => _host.Ui.GetPanel<RestUIController>();
        private IRestInteractableManager BedManager => _host.Bed.GetElement<IRestInteractableManager>(true);
        private Slider Slider => Panel.PanelReferences.PanelElements[1].GetReference<Slider>("Slider");
        private Button Increase => Panel.PanelReferences.PanelElements[1].GetReference<Button>("Increase_Arrow");
        private Button Decrease => Panel.PanelReferences.PanelElements[1].GetReference<Button>("Decrease_Arrow");
        private string Text(int p_index, string p_name) => Panel.PanelReferences.PanelElements[p_index].GetReference<TextMeshProUGUI>(p_name).text;

        [Fact]
        public void Rest_AtBed_LapsesHoursRegeneratesAutosavesAndCloses()
        {
            _host.Stat(SurvivalHost.REST).SetValue(20f);
            _host.Stat(SurvivalHost.NUTRITION).SetValue(50f);
            _host.Stat(SurvivalHost.HYDRATION).SetValue(50f);
            _host.Stat(SurvivalHost.INTOXICATION).SetValue(30f);
            IDateTimeSceneManager l_clock = _host.Scene.GetElement<IDateTimeSceneManager>(true);
            ITimeProjectManager l_time = _host.Project.GetElement<ITimeProjectManager>(true);

            // The bed has to be among the detection manager's rest interactables before the player
            // interacts with it.
            Assert.Contains(BedManager, _host.Scene.GetElement<IDetectionSceneManager>(true).GetDetectables<IRestInteractableManager>());
            Assert.True(_host.PlayerInteraction.Interact(BedManager, new RaycastHit()));
            Assert.True(Panel.IsActive);
            Assert.True(Panel.CursorAvailable);
            Assert.True(_host.Scene.GetElement<IInputSceneManager>(true).IsUiInputEnabled);
            // The panel opens at 8 hours from 12:00, so the next time reads 20:00.
            Assert.Equal(8f, Slider.value);
            Assert.Equal("8 hours", Text(2, "Text"));
            Assert.Equal("Monday, 12 : 00", Text(3, "Current_Time"));
            Assert.Equal("Monday, 20 : 00", Text(3, "Next_Time"));

            // Pressing Rest switches time to Fast, moves the panel to the last sibling and turns
            // the Resting input layout off for the lapse.
            Panel.PanelReferences.PanelElements[4].GetReference<Button>("Rest_Button").onClick.Invoke();
            Assert.Equal(TimeMode.Fast, l_time.CurrentTimeMode);
            Assert.True(Panel.PanelReferences.PanelTransform.IsLastSibling);
            Assert.False(_host.Scene.GetElement<IInputSceneManager>(true).IsLayoutEnabled(InputLayout.Resting));
            // Two seconds of frames advance the clock one hour, from 12 to 13, and the slider
            // counts down from 8 to 7 remaining hours.
            HostLoop.Frames(20, 0.1f);
            Assert.Equal(13, l_clock.Day.Time.Hour);
            Assert.Equal(7f, Slider.value);
            // The remaining 10 s finish the lapse at 20:00.
            HostLoop.Frames(100, 0.1f);

            Assert.False(Panel.IsActive);
            Assert.False(Panel.CursorAvailable);
            Assert.False(_host.Scene.GetElement<IInputSceneManager>(true).IsUiInputEnabled);
            Assert.Equal(20, l_clock.Day.Time.Hour);
            Assert.Equal(TimeMode.Normal, l_time.CurrentTimeMode);
            Assert.True(_host.Scene.GetElement<IInputSceneManager>(true).IsLayoutEnabled(InputLayout.Resting));
            Assert.Equal(1f, _host.Ui.GetPanel<HUDPanelController>().Alpha);
            // Over 8 hours, rest refills from 20 to 100, hydration drops 3 per hour (50 to 26) and
            // nutrition drops 5 per hour (50 to 10); the remaining effects are starvation and
            // thirst.
            Assert.Equal(100f, _host.Stat(SurvivalHost.REST).GetValue());
            Assert.Equal(26f, _host.Stat(SurvivalHost.HYDRATION).GetValue(), 3);
            Assert.Equal(10f, _host.Stat(SurvivalHost.NUTRITION).GetValue());
            Assert.Equal(new[] { "StarvationEffect", "ThirstEffect" }, TestScene.EffectNames(_host));
            Assert.True(BedManager.CanBeSelected);

            // Loading restores a saved state that carries TipsyEffect and none of the hunger and
            // thirst effects present after the rest.
            _host.Project.GetElement<ISaveProjectManager>(true).LoadGame();
            Assert.Equal(new[] { "TipsyEffect" }, TestScene.EffectNames(_host));
        }

        [Fact]
        public void Rest_ArrowsKeepHoursWithinADay_AndShowTheNextDay()
        {
            _host.PlayerInteraction.Interact(BedManager, new RaycastHit());

            // One click raises 8 hours to 9, giving a next time of 21:00. Twenty more clicks would
            // reach 29, but the value stops at 24, a full day that lands on Tuesday at 12:00.
            Increase.onClick.Invoke();
            Assert.Equal("9 hours", Text(2, "Text"));
            Assert.Equal("Monday, 21 : 00", Text(3, "Next_Time"));
            for (int i = 0; i < 20; i++)
            {
                Increase.onClick.Invoke();
            }

            Assert.Equal(24f, Slider.value);
            Assert.Equal("Tuesday, 12 : 00", Text(3, "Next_Time"));
            for (int i = 0; i < 30; i++)
            {
                // Thirty clicks down from 24 stop at 0, and no arrow click posts the Play_Slider
                // sound.
                Decrease.onClick.Invoke();
            }

            Assert.Equal(0f, Slider.value);
            Assert.Equal("0 hours", Text(2, "Text"));
            Assert.DoesNotContain(AK.Wwise.Event.Posted, x => x.Event.Name == "Play_Slider");
        }

        [Fact]
        public void Rest_WithZeroHoursDoesNothing_AndCancelClosesThePanel()
        {
            _host.PlayerInteraction.Interact(BedManager, new RaycastHit());
            // With zero hours, Submit starts nothing: after 3 s the panel is still open, the clock
            // is still at 12, and the bed stays unselectable while the panel is open.
            Slider.value = 0;

            _host.Scene.GetElement<IInputSceneManager>(true).UiInputLayout.Submit.Perform();
            HostLoop.Frames(30, 0.1f);
            Assert.True(Panel.IsActive);
            Assert.Equal(12, _host.Scene.GetElement<IDateTimeSceneManager>(true).Day.Time.Hour);
            Assert.False(BedManager.CanBeSelected);

            // Cancel closes the panel and frees the bed again.
            _host.Scene.GetElement<IInputSceneManager>(true).UiInputLayout.Cancel.Perform();
            Assert.False(Panel.IsActive);
            Assert.True(BedManager.CanBeSelected);
        }

        [Fact]
        public void Rest_CancelDuringTheLapse_EndsItAndRegeneratesTheRestedHours()
        {
            _host.Stat(SurvivalHost.HYDRATION).SetValue(50f);
            _host.PlayerInteraction.Interact(BedManager, new RaycastHit());
            _host.Scene.GetElement<IInputSceneManager>(true).UiInputLayout.Submit.Perform();
            HostLoop.Frames(20, 0.1f);

            // Cancelling one hour into an 8-hour rest stops at 13:00 and charges only that hour.
            // Hydration goes from 50 to 47 at 3 per hour, and time mode returns to Normal.
            _host.Scene.GetElement<IInputSceneManager>(true).UiInputLayout.Cancel.Perform();
            HostLoop.Frames(30, 0.1f);

            Assert.False(Panel.IsActive);
            Assert.Equal(13, _host.Scene.GetElement<IDateTimeSceneManager>(true).Day.Time.Hour);
            Assert.Equal(47f, _host.Stat(SurvivalHost.HYDRATION).GetValue(), 3);
            Assert.Equal(TimeMode.Normal, _host.Project.GetElement<ITimeProjectManager>(true).CurrentTimeMode);
            Assert.True(BedManager.CanBeSelected);
        }

        [Fact]
        public void Rest_NonPlayerCannotRest()
        {
            // An object tagged Npc, built with the player installer, is refused at the bed; the
            // panel stays closed and the bed stays selectable.
            ObjectContainer l_npc = new ObjectContainer(_host.Scene, new GameObject("Npc") { tag = "Npc" }, new PlayerFrameworkInstaller());

            Assert.False(l_npc.GetElement<IInteractionPlayerManager>(true).Interact(BedManager, new RaycastHit()));
            Assert.False(Panel.IsActive);
            Assert.True(BedManager.CanBeSelected);
        }

        [Fact]
        public void Rest_PanelBlocksVoiceLinesOnlyWhileOpen()
        {
            // While the panel is open, dropping hydration to 20 says nothing; once the panel is
            // hidden, dropping nutrition to 20 says the hungry line.
            _host.PlayerInteraction.Interact(BedManager, new RaycastHit());
            _host.Stat(SurvivalHost.HYDRATION).SetValue(20f);
            Assert.Empty(_host.Notifications.Said);

            Panel.ShowHidePanel(false);
            _host.Stat(SurvivalHost.NUTRITION).SetValue(20f);
            Assert.Equal(new[] { VoiceNotificationType.SurvivalConditionHungry }, _host.Notifications.Said);
        }
    }
}
