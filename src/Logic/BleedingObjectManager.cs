/*
 * Tracks whether this object is bleeding and deals periodic health damage while it is. A hit whose
 * damage exceeds the bleeding effect's threshold has a percentage chance to set the bleeding
 * statistic to 1. Each change to that statistic then adds or removes the bleeding effect. While
 * the effect is active, a custom-tick subscription counts down and removes health each interval.
 * Save hooks remove the effect before a gameplay load and, if the loaded state still holds the
 * effect, restart the countdown afterwards. DisposeElement relies on InitializeElement having
 * resolved the statistic and target it unsubscribes from.
 */
using System;
using AK.Wwise;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Effects.Logic;
using ElleLia.Core.Statistics.Data;
using ElleLia.Core.Statistics.Logic;
using ElleLia.Core.Time.Logic;
using ElleLia.VF.Combat.Data;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Notification.Data;
using ElleLia.VF.Notification.Logic;
using ElleLia.VF.Survival.Data;
using UnityEngine;
using Random = UnityEngine.Random;

namespace ElleLia.VF.Survival.Logic
{
    internal class BleedingObjectManager : LogicManager<IObjectContainer>, IBleedingObjectManager
    {
        public event Action OnBleedingAdded, OnBleedingRemoved;
        public event Action<bool, SurvivalVFXType>OnBleedingEffectChange;
        private readonly ISaveProjectManager _saveProjectManager;
        private readonly IEffectsSceneManager _effectsManager;
        private readonly ISurvivalSceneManager _sceneManager;
        private readonly ITimeProjectManager _timeManager;
        private readonly INotificationSceneManager _notifications;
        private readonly SurvivalSceneConfigSO _sceneConfig;
        private readonly BleedingEffectDefinitionSO _effectDefinition;
        private ITarget _targetManager;
        private IStatisticsObjectManager _statisticsManager;
        private IExhaustibleStatistic _healthStatistic, _bleedingStatistic;
        /// <summary>
        /// Custom ticks left before the next damage; it is reset to BleedingIntervalTicks whenever
        /// bleeding starts or damage is dealt.
        /// </summary>
        private int _timer;
        private AK.Wwise.Event _damageSfx;

        /// <summary>
        /// Save events are subscribed here rather than in InitializeElement, and the load handlers
        /// only use fields set in this constructor.
        /// </summary>
        public BleedingObjectManager(IObjectContainer p_container) : base(p_container)
        {
            _timeManager = Container.Scene.Project.GetElement<ITimeProjectManager>(true);
            _effectsManager = Container.Scene.GetElement<IEffectsSceneManager>(true);
            _sceneManager = Container.Scene.GetElement<ISurvivalSceneManager>(true);
            _notifications = Container.Scene.GetElement<INotificationSceneManager>(true);
            _sceneConfig = _sceneManager.Config;
            // The configured bleeding effect's definition must be a BleedingEffectDefinitionSO, or
            // this cast throws InvalidCastException.
            _effectDefinition = (BleedingEffectDefinitionSO)_sceneConfig.BleedingEffect.Definition;
            _damageSfx = _sceneConfig.BleedingDamageSfx;
            _saveProjectManager = Container.Scene.Project.GetElement<ISaveProjectManager>(true);
            _saveProjectManager.OnBeforeGameplayLoad += ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad += ScanAfterPostLoad;
        }

        public void InitializeElement()
        {
            _statisticsManager = Container.GetElement<IStatisticsObjectManager>(true);
            _healthStatistic = _statisticsManager.GetExhaustibleStatistic(BleedingEffectDefinitionSO.HealthExStatID, true);
            _bleedingStatistic = _statisticsManager.GetExhaustibleStatistic(BleedingEffectDefinitionSO.BleedingExStatID, true);

            _targetManager = Container.GetElement<ITarget>(true);
            _targetManager.OnHit += HitHandler;
            _targetManager.OnDeath += DeathHandler;
            _bleedingStatistic.OnValueUpdate += BleedingValueChangedHandler;
        }

        public void DisposeElement()
        {
            _timeManager.OnCustomTick -= TickHandler;
            _targetManager.OnHit -= HitHandler;
            _targetManager.OnDeath -= DeathHandler;
            _bleedingStatistic.OnValueUpdate -= BleedingValueChangedHandler;
            _saveProjectManager.OnBeforeGameplayLoad -= ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad -= ScanAfterPostLoad;
        }

        private void AddEffect()
        {
            // This guard makes repeated positive bleeding updates harmless: without it, each
            // update would reset the timer and repeat the voice notification.
            if (_effectsManager.HasEffect(Container, _effectDefinition))
            {
                return;
            }

            var effect = _sceneConfig.BleedingEffect;
            _effectsManager.AddEffect(Container, effect.Conditions, effect.Definition, effect.Parameters);
            ResetTimer();
            // Removing before adding keeps a single TickHandler subscription, because a C# event
            // accepts the same handler twice, which would double the damage rate.
            _timeManager.OnCustomTick -= TickHandler;
            _timeManager.OnCustomTick += TickHandler;
            _notifications.Say(VoiceNotificationType.Bleeding);
            OnBleedingAdded?.Invoke();
            OnBleedingEffectChange?.Invoke(true, SurvivalVFXType.Bleeding);
        }

        private void RemoveEffect()
        {
            if (!_effectsManager.HasEffect(Container, _effectDefinition))
            {
                return;
            }

            _effectsManager.RemoveEffect(Container, _effectDefinition);
            _timeManager.OnCustomTick -= TickHandler;
            OnBleedingRemoved?.Invoke();
            OnBleedingEffectChange?.Invoke(false, SurvivalVFXType.Bleeding);
        }

        private void TickHandler()
        {
            // With BleedingIntervalTicks 5, damage lands on the fifth tick after bleeding starts
            // and every fifth tick after that; an interval of 0 or less makes it land on every
            // tick.
            _timer--;
            if (_timer <= 0)
            {
                TickBleeding();
                ResetTimer();
            }
        }

        private void TickBleeding()
        {
            _healthStatistic.RemoveValue(_sceneConfig.BleedingDamagePerTick);
            // The damage sound is posted on the project's player object, not on this container.
            _damageSfx?.Post(Container.Scene.Project.Player.GameObject);
        }

        private void ResetTimer()
        {
            _timer = _sceneConfig.BleedingIntervalTicks;
        }

        private void HitHandler(ITarget p_target, HitArgs p_hitArgs)
        {
            // Damage must strictly exceed the threshold, so a hit equal to it never starts
            // bleeding.
            if (p_hitArgs.Damage <= _effectDefinition.Threshold.Int)
            {
                return;
            }

            // Random.Range(0, 100) with ints returns 0 to 99, so BleedingChance acts as a
            // percentage: 30 lets rolls 0 to 29 pass, 0 never passes, and 100 or more always
            // passes.
            if (Random.Range(0, 100) >= _sceneConfig.BleedingChance)
            {
                return;
            }

            // The effect is not added directly here; the statistic change reaches
            // BleedingValueChangedHandler, which adds it.
            _bleedingStatistic.SetValue(1f);
        }

        private void DeathHandler()
        {
            RemoveEffect();
        }

        private void BleedingValueChangedHandler()
        {
            // Any value at or below zero ends bleeding, and any positive value starts it.
            if (_bleedingStatistic.GetValue() <= 0)
            {
                RemoveEffect();
                return;
            }

            AddEffect();
        }

        /// <summary>
        /// Removing the effect before a load also drops the tick subscription, so damage from the
        /// previous state cannot continue into the loaded one.
        /// </summary>
        private void ResetBeforeLoad()
        {
            RemoveEffect();
        }

        private void ScanAfterPostLoad()
        {
            // AddEffect would return early on an effect restored by the load, so this method
            // repeats its timer, tick and event steps itself but skips the voice notification.
            var hasEffect = _effectsManager.HasEffect(Container, _effectDefinition);
            if (!hasEffect)
            {
                return;
            }

            ResetTimer();
            _timeManager.OnCustomTick -= TickHandler;
            _timeManager.OnCustomTick += TickHandler;
            OnBleedingAdded?.Invoke();
            OnBleedingEffectChange?.Invoke(true, SurvivalVFXType.Bleeding);
        }
    }
}
