/*
 * Watches the poison exhaustible statistic on its container and applies the configured poisoned or
 * toxicated effect as the value rises, where higher means more poison. The constructor resolves
 * scene services and definitions and subscribes to save-load events; InitializeElement resolves
 * the statistic and the death source and subscribes to them. CheckValue keeps a cached _state and
 * holds an active condition while the value falls, until the value reaches zero. Adding or
 * removing the toxicated effect, and finding it after a load, raises OnPoisonEffectChange with the
 * poison VFX type.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Effects.Logic;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Notification.Data;
using ElleLia.VF.Notification.Logic;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Survival.Data;
using System;

namespace ElleLia.VF.Survival.Logic
{
    public class PoisonObjectManager : LogicManager<IObjectContainer>, IPoisonObjectManager
    {
        private readonly ISaveProjectManager _saveProjectManager;
        private readonly IEffectsSceneManager _effectsManager;
        private readonly ISurvivalSceneManager _sceneManager;
        private readonly INotificationSceneManager _notifications;
        private readonly PoisonedEffectDefinitionSO _poisonedEffectDefinition;
        private readonly ToxicatedEffectDefinitionSO _toxicatedEffectDefinition;
        private ITarget _targetManager;
        private IStatisticsObjectManager _statsManager;

        private IExhaustibleStatistic _poisonExStat;

        /// <summary>
        /// Cached band. Together with the current value, it decides whether an update changes any
        /// effects.
        /// </summary>
        private State _state;
        /// <summary>
        /// Raised with true when the toxicated effect is added or found after a load, and with
        /// false when it is removed. The poisoned effect alone never raises it.
        /// </summary>
        public event Action<bool, SurvivalVFXType> OnPoisonEffectChange;

        public PoisonObjectManager(IObjectContainer p_container) : base(p_container)
        {
            _effectsManager = p_container.Scene.GetElement<IEffectsSceneManager>();
            _sceneManager = p_container.Scene.GetElement<ISurvivalSceneManager>();
            _notifications = Container.Scene.GetElement<INotificationSceneManager>();
            // The casts throw InvalidCastException if the configured definitions are other types.
            _poisonedEffectDefinition = (PoisonedEffectDefinitionSO)_sceneManager.Config.PoisonedEffect.Definition;
            _toxicatedEffectDefinition = (ToxicatedEffectDefinitionSO)_sceneManager.Config.ToxicatedEffect.Definition;

            _saveProjectManager = p_container.Scene.Project.GetElement<ISaveProjectManager>();
            _saveProjectManager.OnBeforeGameplayLoad += ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad += ScanAfterPostLoad;
        }
        public void InitializeElement()
        {
            _statsManager = Container.GetElement<IStatisticsObjectManager>();
            _poisonExStat = _statsManager.GetExhaustibleStatistic(_poisonedEffectDefinition.PoisonExStatID);
            _poisonExStat.OnValueUpdate += CheckValue;
            _targetManager = Container.GetElement<ITarget>();
            _targetManager.OnDeath += DeathHandler;
        }
        public void DisposeElement()
        {
            _poisonExStat.OnValueUpdate -= CheckValue;
            _targetManager.OnDeath -= DeathHandler;
            _saveProjectManager.OnBeforeGameplayLoad -= ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad -= ScanAfterPostLoad;
        }

        private void CheckValue()
        {
            float val = _poisonExStat.GetValue();
            // Once Poisoned or Toxicated, a value that falls below the poisoned threshold but
            // stays above zero changes nothing. With a poisoned threshold of 20 and a toxicated
            // threshold of 60, a value dropping from 70 straight to 10 keeps Toxicated, and only 0
            // or below clears it.
            if (val > 0f && val < _poisonedEffectDefinition.Threshold.Int)
            {
                if (_state == State.Poisoned || _state == State.Toxicated)
                    return;
            }
            // Past the guard above, this branch acts only when the value is zero or less. With no
            // active condition, the early return leaves everything unchanged.
            if(val < _poisonedEffectDefinition.Threshold.Int)
            {
                if (_state == State.None)
                    return;
                RemovePoisoned();
                RemoveToxication();
                _state = State.None;
            }
            else if (val >= _poisonedEffectDefinition.Threshold.Int && val < _toxicatedEffectDefinition.Threshold.Int)
            {
                if (_state == State.Poisoned)
                    return;
                RemoveToxication();
                AddPoisoned();
                // The voice line plays on None to Poisoned and on Poisoned to Toxicated. A jump
                // from None straight to Toxicated plays none.
                if(_state == State.None)
                    _notifications.Say(VoiceNotificationType.SurvivalConditionPoisoned);
                _state = State.Poisoned;
            }
            else
            {
                if (_state == State.Toxicated)
                    return;
                RemovePoisoned();
                AddToxication();
                if (_state == State.Poisoned)
                    _notifications.Say(VoiceNotificationType.SurvivalConditionPoisoned);
                _state = State.Toxicated;
            }
        }

        private void AddPoisoned()
        {
            if (_effectsManager.HasEffect(Container, _poisonedEffectDefinition))
                return;
            var effect = _sceneManager.Config.PoisonedEffect;
            _effectsManager.AddEffect(Container, effect.Conditions, effect.Definition, effect.Parameters);
        }

        private void AddToxication()
        {
            if (_effectsManager.HasEffect(Container, _toxicatedEffectDefinition))
                return;
            var effect = _sceneManager.Config.ToxicatedEffect;
            _effectsManager.AddEffect(Container, effect.Conditions, effect.Definition, effect.Parameters);
            
            // Raised only after an actual add, because the HasEffect guard returns first when the
            // effect is already present.
            OnPoisonEffectChange?.Invoke(true, SurvivalVFXType.Poison);
        }

        private void RemovePoisoned()
        {
            if (!_effectsManager.HasEffect(Container, _poisonedEffectDefinition))
                return;
            _effectsManager.RemoveEffect(Container, _poisonedEffectDefinition);
        }

        private void RemoveToxication()
        {
            if (!_effectsManager.HasEffect(Container, _toxicatedEffectDefinition))
                return;
            _effectsManager.RemoveEffect(Container, _toxicatedEffectDefinition);

            // Raised only when an effect was actually removed, for the same reason.
            OnPoisonEffectChange?.Invoke(false, SurvivalVFXType.Poison);
        }

        private void DeathHandler()
        {
            RemovePoisoned();
            RemoveToxication();
        }

        /// <summary>
        /// If toxication was active, removing it raises OnPoisonEffectChange with false, so
        /// listeners are cleared before the load.
        /// </summary>
        private void ResetBeforeLoad()
        {
            _state = State.None;
            RemovePoisoned();
            RemoveToxication();
        }

        private void ScanAfterPostLoad()
        {
            // Toxicated takes precedence if both effects are present. The event is raised again
            // because ResetBeforeLoad reported the effect as removed.
            if(_effectsManager.HasEffect(Container, _toxicatedEffectDefinition))
            {
                _state = State.Toxicated;
                OnPoisonEffectChange?.Invoke(true, SurvivalVFXType.Poison);
            }
            else if(_effectsManager.HasEffect(Container, _poisonedEffectDefinition))
                _state = State.Poisoned;
            else
                _state = State.None;
        }

        private enum State
        {
            None,
            Poisoned,
            Toxicated,
        }
    }
}
