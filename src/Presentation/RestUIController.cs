/*
 * Drives a rest panel where the player picks a number of hours on a slider, sees the weekday and
 * clock time that resting would reach, and then fast-forwards game time hour by hour.
 * OpenRestPanel stores the Resting interaction and shows the panel. The activation hooks wire the
 * submit and cancel input and the button clicks, and PreDeactivationLogic unwires them. StartRest
 * runs PlayerRestCoroutine, which advances the clock, credits rest minutes and the rest statistic
 * for each hour, autosaves, then hides the panel and fades the HUD back in. CancelRest stops that
 * coroutine and runs CancelCoroutine instead, while _timeLapseInProcess and _cancellingInProcess
 * keep runs from overlapping.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Audio.Logic;
using ElleLia.Core.Input.Logic;
using ElleLia.Core.Management.Logic;
using ElleLia.Core.Time.Data;
using ElleLia.Core.Time.Logic;
using ElleLia.Core.UI.Logic;
using ElleLia.VF.DateTime.Data;
using ElleLia.VF.DateTime.Logic;
using ElleLia.VF.Notification.Logic;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Survival.Logic;
using ElleLia.VF.UI.Presentation;
using AK.Wwise;

namespace ElleLia.VF.Survival.Presentation
{
    public partial class RestUIController : PanelController
    {
        /// <summary>
        /// Resolves the project and scene managers and keeps the four sound events. Widgets are
        /// looked up by panel element index: element 1 holds the slider and arrows, 2 the hours
        /// label, 3 the current and next time labels, and 4 the rest and cancel buttons.
        /// </summary>
        public RestUIController(ref PanelControllerBaseData p_baseData, AK.Wwise.Event p_restButtonSFX, AK.Wwise.Event p_cancelButtonSFX,
            AK.Wwise.Event p_changeTimeButtonSFX, AK.Wwise.Event p_changeSliderValueSFX) : base(ref p_baseData)
        {
            _time = SceneContainer.Project.GetElement<ITimeProjectManager>(true);
            _saveProjectManager = SceneContainer.Project.GetElement<ISaveProjectManager>(true);
            _inputSceneManager = SceneContainer.GetElement<IInputSceneManager>(true);
            _audioManager = SceneContainer.GetElement<ISceneAudioManager>(true);
            _notifications = SceneContainer.GetElement<INotificationSceneManager>(true);
            
            // Both delegates return IsActive, so the input and notification managers can ask
            // whether this panel is currently active.
            _inputSceneManager.EnableUiInput += () => IsActive;
            _notifications.BlockVoiceNotification += () => IsActive;
            _restButtonSFX = p_restButtonSFX;
            _cancelButtonSFX = p_cancelButtonSFX;
            _changeTimeButtonSFX = p_changeTimeButtonSFX;
            _changeSliderValueSFX = p_changeSliderValueSFX;

            _coroutinesManager = SceneContainer.GetElement<ICoroutinesSceneManager>(true);
            _dateTimeManager = SceneContainer.GetElement<IDateTimeSceneManager>(true);
            _survivalManager = SceneContainer.GetElement<ISurvivalSceneManager>(true);
            _localization = _survivalManager.Config.Localization;
            _slider = PanelReferences.PanelElements[1].GetReference<Slider>("Slider");
            _increaseArrow = PanelReferences.PanelElements[1].GetReference<Button>("Increase_Arrow");
            _decreaseArrow = PanelReferences.PanelElements[1].GetReference<Button>("Decrease_Arrow");
            _hoursText = PanelReferences.PanelElements[2].GetReference<TextMeshProUGUI>("Text");
            _currentDateText = PanelReferences.PanelElements[3].GetReference<TextMeshProUGUI>("Current_Time");
            _nextDateText = PanelReferences.PanelElements[3].GetReference<TextMeshProUGUI>("Next_Time");

            _restButton = PanelReferences.PanelElements[4].GetReference<Button>("Rest_Button");
            _cancelButton = PanelReferences.PanelElements[4].GetReference<Button>("Cancel_Button");
            // Camera.main is captured once, and every sound effect in this class is posted on this
            // camera's game object.
            _currentCamera = Camera.main;
        }

        public override void OnStart()
        {
            IUiSceneManager uiSceneManager = SceneContainer.GetElement<IUiSceneManager>(true);
            _hud = uiSceneManager.GetPanel<HUDPanelController>();
        }
        public void OpenRestPanel(Resting p_resting)
        {
            // A call made while a Resting is already held is ignored, so one rest interaction owns
            // the panel until DeactivationLogic clears it.
            if (_resting != null) return;

            _resting = p_resting;
            ShowHidePanel(true);

        }

        public override void PreActivationLogic()
        {
            // Listeners are removed before the default of 8 hours is set, so setting the value
            // does not fire UpdateHours with its sound. The listener is then added back, and the
            // labels are refreshed silently.
            _slider.onValueChanged.RemoveAllListeners();
            _slider.value = 8;
            _slider.onValueChanged.AddListener( (value) => UpdateHours(value) );

            UpdateHours(_slider.value, false);
            UpdateDate();
        }

        public override void ActivationLogic()
        {
            base.ActivationLogic();

            SetCursorAvailability(true);
            SetElementsInteractableState(true);

            // Each subscription here is paired with a removal in PreDeactivationLogic; without
            // both, handlers would pile up across openings and fire several times.
            _inputSceneManager.UiInputLayout.Submit.OnPerformed += OnRestInputPerformedHandler;
            _inputSceneManager.UiInputLayout.Cancel.OnPerformed += OnCancelInputPerformedHandler;

            _restButton.onClick.AddListener(StartRest);
            _cancelButton.onClick.AddListener(CancelRest);

            _increaseArrow.onClick.AddListener(TryIncreaseSliderHours);
            _decreaseArrow.onClick.AddListener(TryDecreaseSliderHours);
        }

        public override void PreDeactivationLogic()
        {
            base.PreDeactivationLogic();
            SetCursorAvailability(false);

            _inputSceneManager.UiInputLayout.Submit.OnPerformed -= OnRestInputPerformedHandler;
            _inputSceneManager.UiInputLayout.Cancel.OnPerformed -= OnCancelInputPerformedHandler;

            _restButton.onClick.RemoveAllListeners();
            _cancelButton.onClick.RemoveAllListeners();
            _increaseArrow.onClick.RemoveAllListeners();
            _decreaseArrow.onClick.RemoveAllListeners();
        }

        public override void DeactivationLogic()
        {
            base.DeactivationLogic();

            // Ends the interaction on the Resting that opened the panel and clears the field, so
            // OpenRestPanel accepts the next one.
            _resting?.FinishInteraction();
            _resting = null;

            SetCursorAvailability(false);
        }

        #region Input Callbacks

        private void OnRestInputPerformedHandler() 
        { 
            StartRest(); 
        }
        
        private void OnCancelInputPerformedHandler() 
        { 
            CancelRest();
        }

        #endregion

        private void StartRest()
        {
            // The click sound plays even when the request is ignored just below.
            _audioManager.Post(_restButtonSFX, _currentCamera.gameObject);

            if (_timeLapseInProcess) return;

            // The slider value is truncated to a byte. The arrows keep it within 0..24, and a
            // value of zero hours starts nothing.
            byte hours = (byte) _slider.value;
            if (hours == 0) return;

            // The Resting input layout stays disabled until one of the two coroutines enables it
            // again as its last step.
            _inputSceneManager.DisableLayout(InputLayout.Resting);
            _currentCoroutine = _coroutinesManager.StartCoroutine(PlayerRestCoroutine(hours), this);
        }
        
        private void CancelRest()
        {
            _audioManager.Post(_cancelButtonSFX, _currentCamera.gameObject);

            if (_cancellingInProcess) return;

            // Stopping the rest coroutine part-way leaves any hours already elapsed applied;
            // CancelCoroutine then restores the time mode and the HUD. With no time lapse running,
            // the panel simply closes.
            if (_timeLapseInProcess)
            {
                _coroutinesManager.StopCoroutine(_currentCoroutine, this);
                _coroutinesManager.StartCoroutine(CancelCoroutine(), this);
            }
            else
            {
                ShowHidePanel(false);
            }
        }

        private IEnumerator PlayerRestCoroutine(byte p_hoursToWait)
        {
            _timeLapseInProcess = true;
            _time.SetTimeMode(TimeMode.Fast);
            
            // Brings the panel to the front and hides the HUD. It then locks the slider, the rest
            // button and the arrows but leaves cancel usable, so the lapse can still be cancelled.
            PanelReferences.PanelTransform.transform.SetAsLastSibling();
            _hud.ShowHidePanel(false);

            _slider.interactable = false;
            _restButton.interactable = false;
            _increaseArrow.interactable = false;
            _decreaseArrow.interactable = false;

            yield return _hud.FadeOutRoutine(1);

            byte hourCount = p_hoursToWait;
            while (hourCount > 0)
            {
                // Each pass waits a configured real-time delay and advances the clock by one hour.
                // Lowering the slider fires its listener, which refreshes the labels and plays the
                // slider sound. Example: resting 3 hours gives three lapses, 180 rest minutes and
                // three regeneration steps, with the slider going 2, 1, 0.
                yield return new WaitForSecondsRealtime(_survivalManager.Config.TimeBetweenPlayerRestingHour);
                _dateTimeManager.TimeLapse(0,1,0);

                _slider.value -= 1;
                _resting.RestTimeInGameMinutes += 60;
                
                _resting.InstigatorRestManager.RestExStat.AddValue(_survivalManager.Config.RestStatisticRegenerationPerHour);

                UpdateDate();
                hourCount--;
            }

            yield return new WaitForSecondsRealtime(0.5f);

            // AutoSaveGame reports completion through its callback, and the coroutine waits until
            // that callback clears the flag.
            bool saving = true;
            _saveProjectManager.AutoSaveGame( () => saving = false);
            yield return new WaitUntil( () => saving == false);

            _time.SetPreviousTimeMode();
            ShowHidePanel(false);

            // The HUD comes back only after the panel has finished hiding.
            yield return new WaitUntil(() => IsActive == false);
            _hud.ShowHidePanel(true);
            yield return _hud.FadeInRoutine(1);

            // The elements stay non-interactable until ActivationLogic enables them on the next
            // opening.
            SetElementsInteractableState(false);
            _timeLapseInProcess = false;
            _currentCoroutine = null;
            
            _inputSceneManager.EnableLayout(InputLayout.Resting);
        }
        private IEnumerator CancelCoroutine()
        {
            // The flag blocks repeated cancel presses until this coroutine ends, and the widgets
            // stay locked during the fade.
            _cancellingInProcess = true;
            SetElementsInteractableState(false);

            yield return new WaitForSecondsRealtime(0.5f);
            
            _time.SetPreviousTimeMode();
            ShowHidePanel(false);
            
            yield return new WaitUntil(() => IsActive == false);
            _hud.ShowHidePanel(true);
            yield return _hud.FadeInRoutine(1);

            _timeLapseInProcess = false;
            _currentCoroutine = null;
            _cancellingInProcess = false;
            
            _inputSceneManager.EnableLayout(InputLayout.Resting);

        }

        private void SetElementsInteractableState(bool p_isInteractable)
        {
            _restButton.interactable = p_isInteractable;
            _cancelButton.interactable = p_isInteractable;
            _increaseArrow.interactable = p_isInteractable;
            _decreaseArrow.interactable = p_isInteractable;
            _slider.interactable = p_isInteractable;
        }
        private void UpdateDate()
        {
            // Pads the hour and minute to two digits; for example, 7:05 becomes "07 : 05",
            // prefixed with the current weekday name.
            string hours = string.Format("{0:00} : {1:00}", _dateTimeManager.Day.Time.Hour, _dateTimeManager.Day.Time.Minute);
            _currentDateText.text = $"{WeekDayNames.GetName(_dateTimeManager.Calendar.Date.WeekDay)}, {hours}";
        }
        private void TryIncreaseSliderHours()
        {
            _audioManager.Post(_changeTimeButtonSFX, _currentCamera.gameObject);

            // Keeps the arrows within 0..24. SetValueWithoutNotify stops the slider listener from
            // firing, so UpdateHours is called directly and without the slider sound.
            if (_slider.value + 1 > 24) return;

            _slider.SetValueWithoutNotify(_slider.value + 1);
            UpdateHours(_slider.value, false);
        }
        private void TryDecreaseSliderHours()
        {
            _audioManager.Post(_changeTimeButtonSFX, _currentCamera.gameObject);

            if (_slider.value - 1 < 0) return;

            _slider.SetValueWithoutNotify(_slider.value - 1);
            UpdateHours(_slider.value, false);
        }
        /// <summary>
        /// Reached with sound from the slider listener, and silently from the arrows and from
        /// PreActivationLogic.
        /// </summary>
        private void UpdateHours(float p_hours, bool p_playSFX = true)
        {
            if (p_playSFX) _audioManager.Post(_changeSliderValueSFX, _currentCamera.gameObject);

            UpdateDate();

            _hoursText.text = $"{_slider.value} {_localization.HoursGenitive.GetLocalizedString()}";

            // Adds the chosen hours to the current hour. Past midnight the hour wraps and the next
            // weekday is shown; since the sum is at most 23 + 24, only one day can be crossed.
            // Example: at 20:30 with 8 hours, 28 gives "04 : 30" on the following weekday.
            int hourOfDay = (_dateTimeManager.Day.Time.Hour + (int) _slider.value);
            string hours = string.Format("{0:00} : {1:00}", hourOfDay % 24, _dateTimeManager.Day.Time.Minute);
            
            WeekDay weekDayToShow = hourOfDay < 24 ? _dateTimeManager.Calendar.Date.WeekDay : _dateTimeManager.Calendar.Date.WeekDay.Next();
            _nextDateText.text = $"{WeekDayNames.GetName(weekDayToShow)}, {hours}";

        }
    }
}
