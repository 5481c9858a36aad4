/*
 * Tracks an intoxication exhaustible statistic on one object container and drives four bands from
 * it: none, tipsy, drunk and wasted. CheckValue runs on each value update and compares the value
 * against the tipsy, drunk and wasted definitions' thresholds. It swaps the matching effect in
 * through the scene effects manager, plays a voice line on one-step rises, updates post-processing
 * for a player-tagged object and raises OnStateChanged. A TargetPlayerManager reads the wasted
 * status through an event, and its wake-up event clears everything. Save events clear state before
 * a load and read it back from the effects present afterward, and death removes all three effects.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Effects.Logic;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Notification.Data;
using ElleLia.VF.Notification.Logic;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Survival.Data;
using ElleLia.VF.UI.Presentation;
using ElleLia.VF.Visualization.Data;
using ElleLia.VF.Visualization.Logic;
using Zenject;

namespace ElleLia.VF.Survival.Logic
{
    public class IntoxicationObjectManager : LogicManager<IObjectContainer>, IIntoxicationObjectManager
    {
        private readonly ISaveProjectManager _saveProjectManager;
        private readonly IEffectsSceneManager _effectsManager;
        private readonly ISurvivalSceneManager _sceneManager;
        private readonly IPostProcessingSceneManager _postProcessing;
        private readonly INotificationSceneManager _notifications;
        private readonly TipsyEffectDefinitionSO _tipsyEffectDefinition;
        private readonly DrunkEffectDefinitionSO _drunkEffectDefinition;
        private readonly WastedEffectDefinitionSO _wastedEffectDefinition;

        private HUDPanelController _hudPanelController;
        private TargetPlayerManager _targetPlayerManager;
        private ITarget _targetManager;
        private IStatisticsObjectManager _statsManager;
        private IExhaustibleStatistic _intoxicationExStat;

        /// <summary>
        /// Last band applied. CheckValue reads it to skip repeated work, SetCameraEffect uses it to
        /// pick post-processing parameters, and GetIsWastedStatus reports it.
        /// </summary>
        private IntoxicationState _intoxicationState;
        public IntoxicationState IntoxicationState => _intoxicationState;

        /// <summary>
        /// Raised when CheckValue changes band and when ScanAfterPostLoad finds an intoxication
        /// effect; ResetBeforeLoad, WakeUpHandler and a load that finds no effect do not raise it.
        /// </summary>
        public event Action OnStateChanged;
     
        public IntoxicationObjectManager(IObjectContainer p_container) : base(p_container)
        {
            _effectsManager = Container.Scene.GetElement<IEffectsSceneManager>();
            _sceneManager = Container.Scene.GetElement<ISurvivalSceneManager>();
            _postProcessing = Container.Scene.GetElement<IPostProcessingSceneManager>();
            _notifications = Container.Scene.GetElement<INotificationSceneManager>();

            // The direct casts throw InvalidCastException if the config holds another definition
            // type; the tipsy definition also supplies the statistic ID.
            _tipsyEffectDefinition = (TipsyEffectDefinitionSO)_sceneManager.Config.TipsyEffect.Definition;
            _drunkEffectDefinition = (DrunkEffectDefinitionSO)_sceneManager.Config.DrunkEffect.Definition;
            _wastedEffectDefinition = (WastedEffectDefinitionSO)_sceneManager.Config.WastedEffect.Definition;
 
            _saveProjectManager = Container.Scene.Project.GetElement<ISaveProjectManager>();
            _saveProjectManager.OnBeforeGameplayLoad += ResetBeforeLoad;
            // Subscribed at construction, before InitializeElement, and removed in DisposeElement.
            _saveProjectManager.OnPostGameplayLoad += ScanAfterPostLoad;
        }
        
        public void InitializeElement()
        {
            _statsManager = Container.GetElement<IStatisticsObjectManager>();
            _intoxicationExStat = _statsManager.GetExhaustibleStatistic(_tipsyEffectDefinition.IntoxicationExStatID);
            _intoxicationExStat.OnValueUpdate += CheckValue;

            _targetPlayerManager = Container.GetElement<TargetPlayerManager>();
            // The HUD panel is fetched once here and used only by WakeUpHandler to show it again.
            _hudPanelController = Container.Scene.GetElement<Core.UI.Logic.IUiSceneManager>().GetPanel<HUDPanelController>();
            // TargetPlayerManager asks for the wasted status through this event and announces
            // waking up through the next one.
            _targetPlayerManager.OnGetWastedStatus += GetIsWastedStatus;
            _targetPlayerManager.OnWakeUp += WakeUpHandler;

            _targetManager = Container.GetElement<ITarget>();
            _targetManager.OnDeath += DeathHandler;
        }

        public void DisposeElement()
        {
            _intoxicationExStat.OnValueUpdate -= CheckValue;
            _targetManager.OnDeath -= DeathHandler;
            _targetPlayerManager.OnGetWastedStatus -= GetIsWastedStatus;
            _targetPlayerManager.OnWakeUp -= WakeUpHandler;
            _saveProjectManager.OnBeforeGameplayLoad -= ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad -= ScanAfterPostLoad;
        }

        /// <summary>
        /// Bands, with Threshold.Int of tipsy T, drunk D and wasted W: below T is none, T up to but
        /// not including D is tipsy, D up to but not including W is drunk, and anything else is
        /// wasted. Example with T = 20, D = 50 and W = 80: 19 gives none, 20 gives tipsy, 79 gives
        /// drunk and 80 gives wasted.
        /// </summary>
        private void CheckValue()
        {
            float v_value = _intoxicationExStat.GetValue();
            
            //Ignore stat increase from drugs. In case when Wasted state already active.
            if (_intoxicationState == IntoxicationState.Wasted
                && v_value > _tipsyEffectDefinition.Threshold.Int)
            {
                // Returning here means a wasted object leaves that band only once the value is at
                // or below T. With T = 20, a drop to 60 stays wasted, 20 moves to tipsy and 19 to
                // none.
                return;
            }
            
            if (v_value < _tipsyEffectDefinition.Threshold.Int)
            {
                if (_intoxicationState == IntoxicationState.None)
                {
                    return;
                }
                
                RemoveTipsy();
                
                RemoveDrunk();
                
                RemoveWasted();

                _intoxicationState = IntoxicationState.None;
                // Passing false removes this manager's entries from both post-processing effects.
                SetCameraEffect(false);
                OnStateChanged?.Invoke();
            }
           
            else if (v_value >= _tipsyEffectDefinition.Threshold.Int
                     && v_value < _drunkEffectDefinition.Threshold.Int)
            {
                if (_intoxicationState == IntoxicationState.Tipsy)
                {
                    return;
                }

                RemoveDrunk(); 
                RemoveWasted();
                
                AddTipsy();
                
                // The voice line plays only on the none-to-tipsy step; falling back to tipsy from
                // drunk or wasted is silent.
                if (_intoxicationState == IntoxicationState.None)
                {
                    _notifications.Say(VoiceNotificationType.Intoxication);
                }

                _intoxicationState = IntoxicationState.Tipsy;
                // SetCameraEffect reads _intoxicationState, so each branch assigns the new state
                // before calling it.
                SetCameraEffect(true);
                OnStateChanged?.Invoke();
            }
            else if (v_value >= _drunkEffectDefinition.Threshold.Int
                     && v_value < _wastedEffectDefinition.Threshold.Int)
            {
                if (_intoxicationState == IntoxicationState.Drunk)
                {
                    return;
                }
                
                RemoveTipsy();
                RemoveWasted();

                AddDrunk();
                
                // Only the tipsy-to-drunk step speaks; jumping from none straight to drunk does
                // not.
                if (_intoxicationState == IntoxicationState.Tipsy)
                {
                    _notifications.Say(VoiceNotificationType.Intoxication);
                }
                
                _intoxicationState = IntoxicationState.Drunk;
                SetCameraEffect(true);
                OnStateChanged?.Invoke();
            }
            else
            {
                if (_intoxicationState == IntoxicationState.Wasted)
                {
                    return;
                }

                RemoveTipsy();
                RemoveDrunk();

                AddWasted();
                
                // Only the drunk-to-wasted step speaks; a jump from none or tipsy is silent.
                if (_intoxicationState == IntoxicationState.Drunk)
                {
                    _notifications.Say(VoiceNotificationType.Intoxication);
                }
                
                _intoxicationState = IntoxicationState.Wasted;
                SetCameraEffect(true);
                OnStateChanged?.Invoke();
            }
        }

        private bool GetIsWastedStatus()
        {
            return _intoxicationState == IntoxicationState.Wasted;
        }

        /// <summary>
        /// Drops the statistic to its minimum, then reuses the pre-load reset to clear the band,
        /// effects and camera effects, and shows the HUD panel again.
        /// </summary>
        private void WakeUpHandler()
        {
            _intoxicationExStat.SetValueToMin();
            ResetBeforeLoad();
            _hudPanelController.ShowHidePanel(true);
        }

        /// <summary>
        /// Like the other Add and Remove helpers, this skips the effects manager call when the
        /// effect is already in the wanted condition.
        /// </summary>
        private void AddTipsy()
        {
            if (_effectsManager.HasEffect(Container, _tipsyEffectDefinition))
            {
                return;
            }
            EffectWithParameters v_effect = _sceneManager.Config.TipsyEffect;
            _effectsManager.AddEffect(Container, v_effect.Conditions, v_effect.Definition, v_effect.Parameters);
        }

        private void RemoveTipsy()
        {
            if (!_effectsManager.HasEffect(Container, _tipsyEffectDefinition))
            {
                return;
            }
            _effectsManager.RemoveEffect(Container, _tipsyEffectDefinition);
        }
        
        private void AddDrunk()
        {
            if (_effectsManager.HasEffect(Container, _drunkEffectDefinition))
            {
                return;
            }
            EffectWithParameters v_effect = _sceneManager.Config.DrunkEffect;
            _effectsManager.AddEffect(Container, v_effect.Conditions, v_effect.Definition, v_effect.Parameters);
        }
        
        private void RemoveDrunk()
        {
            if (!_effectsManager.HasEffect(Container, _drunkEffectDefinition))
            {
                return;
            }
            _effectsManager.RemoveEffect(Container, _drunkEffectDefinition);
        }
        
        private void AddWasted()
        {
            if (_effectsManager.HasEffect(Container, _wastedEffectDefinition))
            {
                return;
            }
            
            EffectWithParameters v_effect = _sceneManager.Config.WastedEffect;
 
            _effectsManager.AddEffect(Container, v_effect.Conditions, v_effect.Definition, v_effect.Parameters);
        }
        
        private void RemoveWasted()
        {
            if (!_effectsManager.HasEffect(Container, _wastedEffectDefinition))
            {
                return;
            }
            _effectsManager.RemoveEffect(Container, _wastedEffectDefinition);
        }

        /// <summary>
        /// Removes all three effects but leaves _intoxicationState and the camera effects
        /// unchanged.
        /// </summary>
        private void DeathHandler()
        {
            RemoveTipsy();
            RemoveDrunk();
            RemoveWasted();
        }

        /// <summary>
        /// Only a GameObject tagged Player changes post-processing. With true, the parameters are
        /// chosen by the current band, so calling with true while the band is None throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void SetCameraEffect(bool p_set)
        {
            if (!Container.GameObject.CompareTag("Player"))
            {
                return;
            }
            
            if (p_set)
            {
                ChromaticAberrationParams v_chroma = _intoxicationState switch
                {
                    IntoxicationState.Tipsy => _sceneManager.Config.TipsyChromaticAberration,
                    IntoxicationState.Drunk => _sceneManager.Config.DrunkChromaticAberration,
                    IntoxicationState.Wasted => _sceneManager.Config.WastedChromaticAberration,
                    _ => throw new ArgumentOutOfRangeException()
                };
                
                LensDistortionParams v_distortion = _intoxicationState switch
                {
                    IntoxicationState.Tipsy => _sceneManager.Config.TipsyLensDistortion,
                    IntoxicationState.Drunk => _sceneManager.Config.DrunkLensDistortion,
                    IntoxicationState.Wasted => _sceneManager.Config.WastedLensDistortion,
                    _ => throw new ArgumentOutOfRangeException()
                };

                // The same object is passed to the reset calls in the false branch, which pairs
                // these settings with their later removal.
                v_chroma.Publisher = this;
                v_distortion.Publisher = this;
                
                _postProcessing.SetOrEnqueueChromaticAberration(v_chroma);
                _postProcessing.SetOrEnqueueLensDistortion(v_distortion);
            }
            else
            {
                _postProcessing.ResetOrDequeueChromaticAberration(this);
                _postProcessing.ResetOrDequeueLensDistortion(this);
            }
        }
        
        /// <summary>
        /// WakeUpHandler also calls this, so it runs outside loading too; it removes effects from
        /// wasted down to tipsy and then resets the camera.
        /// </summary>
        private void ResetBeforeLoad()
        {
            _intoxicationState = IntoxicationState.None;
            RemoveWasted();
            RemoveDrunk();
            RemoveTipsy();
            SetCameraEffect(false);
        }

        /// <summary>
        /// Derives the band from the effects on the container after loading, checking tipsy, then
        /// drunk, then wasted, so the first one found wins; the statistic itself is not read.
        /// Finding no effect sets None without touching the camera or raising OnStateChanged.
        /// </summary>
        private void ScanAfterPostLoad()
        {
            if (_effectsManager.HasEffect(Container, _tipsyEffectDefinition))
            {
                _intoxicationState = IntoxicationState.Tipsy;
                SetCameraEffect(true);
                OnStateChanged?.Invoke();
            }
            else if (_effectsManager.HasEffect(Container, _drunkEffectDefinition))
            {
                _intoxicationState = IntoxicationState.Drunk;
                SetCameraEffect(true);
                OnStateChanged?.Invoke();
            }
            else if (_effectsManager.HasEffect(Container, _wastedEffectDefinition))
            {
                _intoxicationState = IntoxicationState.Wasted;
                SetCameraEffect(true);
                OnStateChanged?.Invoke();
            }
            else
            {
                _intoxicationState = IntoxicationState.None;
            }
        }
    }
}
