/*
 * Declares the state of the rest UI controller. Readonly references to project and scene services,
 * four Wwise sound events, localization, and the panel's widgets and camera are all fixed once
 * construction ends. Five mutable fields follow: the HUD, the current Resting value, two progress
 * flags and the stored coroutine.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using ElleLia.Core.Audio.Logic;
using ElleLia.Core.Input.Logic;
using ElleLia.Core.Management.Logic;
using ElleLia.Core.Time.Logic;
using ElleLia.VF.DateTime.Logic;
using ElleLia.VF.Notification.Logic;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Survival.Data;
using ElleLia.VF.Survival.Logic;
using ElleLia.VF.UI.Presentation;

namespace ElleLia.VF.Survival.Presentation
{
    public partial class RestUIController
    {
        private readonly ITimeProjectManager _time;
        private readonly ISaveProjectManager _saveProjectManager;
        private readonly IInputSceneManager _inputSceneManager;
        private readonly ISceneAudioManager _audioManager;
        private readonly INotificationSceneManager _notifications;
        private readonly AK.Wwise.Event _restButtonSFX;
        private readonly AK.Wwise.Event _cancelButtonSFX;
        private readonly AK.Wwise.Event _changeTimeButtonSFX;
        private readonly AK.Wwise.Event _changeSliderValueSFX;
        private readonly ICoroutinesSceneManager _coroutinesManager;
        private readonly IDateTimeSceneManager _dateTimeManager;
        private readonly ISurvivalSceneManager _survivalManager;
        private readonly RestPanelLocalization _localization;

        private readonly Slider _slider;
        private readonly Button _increaseArrow;
        private readonly Button _decreaseArrow;
        private readonly TextMeshProUGUI _hoursText;
        private readonly TextMeshProUGUI _currentDateText;
        private readonly TextMeshProUGUI _nextDateText;
        private readonly Button _restButton;
        private readonly Button _cancelButton;
        private readonly Camera _currentCamera;

        private HUDPanelController _hud;
        private Resting _resting;
        /// <summary>
        /// Separate flags track a time lapse and a cancel in progress; as bool fields, both start
        /// false.
        /// </summary>
        private bool _timeLapseInProcess;
        private bool _cancellingInProcess;
        /// <summary>
        /// Stays null until a coroutine is stored here.
        /// </summary>
        private Coroutine _currentCoroutine;
    }
}
