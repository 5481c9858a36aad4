/*
 * Maps the object's temperature statistic onto five bands, keeps only the matching cold,
 * hypothermia, hot or sunstroke effect applied, and raises OnStateChanged on each band change. The
 * constructor resolves scene services and effect definitions and subscribes to save-load events.
 * InitializeElement then fetches the statistic and target, Assign hooks statistic updates, and
 * EnableElement registers with detection and the survival scene manager. Before a load, every
 * effect is cleared and the state reset. After the load, the state is rebuilt from the effects
 * that are present.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Detection.Data;
using ElleLia.Core.Detection.Logic;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Effects.Logic;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Survival.Data;
using System;
using UnityEngine;

#pragma warning disable CS0067

namespace ElleLia.VF.Survival.Logic
{
    public class TemperatureObjectManager : LogicManager<IObjectContainer>, ITemperatureObjectManager
    {
        /// <summary>
        /// None is the neutral band between the cold and hot thresholds, and it is also the
        /// starting value of _state as the enum default.
        /// </summary>
        public enum State
        {
            None, Cold, Hypothermia, Hot, Sunstroke
        }

        private readonly ISaveProjectManager      _saveProjectManager;
        private readonly IEffectsSceneManager     _effectsManager;
        private readonly ISurvivalSceneManager    _sceneManager;
        private readonly IDetectionSceneManager   _detectionManager;
        private readonly ColdEffectDefinitionSO        _coldEffectDefinition;
        private readonly HypothermiaEffectDefinitionSO _hypothermiaEffectDefinition;
        private readonly HotEffectDefinitionSO         _hotEffectDefinition;
        private readonly SunstrokeEffectDefinitionSO   _sunstrokeEffectDefinition;

        private ITarget              _targetManager;
        private IStatisticsObjectManager _statsManager;
        private IStatistic           _temperatureStat;
        private State                _state;
        
        /****************************************/
        public event Action OnStateChanged;
        public IStatistic TemperatureStat    => _temperatureStat;
        public Transform  DetectableTransform => Container.GameObject.transform;
        public State      TemperatureState  => _state;

        public TemperatureObjectManager(IObjectContainer p_container) : base(p_container)
        {
            _effectsManager   = Container.Scene.GetElement<IEffectsSceneManager>();
            _sceneManager     = Container.Scene.GetElement<ISurvivalSceneManager>();
            _detectionManager = Container.Scene.GetElement<IDetectionSceneManager>();

            // Direct casts: if a configured definition is not of the expected type, construction
            // throws InvalidCastException.
            _coldEffectDefinition        = (ColdEffectDefinitionSO)_sceneManager.Config.ColdEffect.Definition;
            _hypothermiaEffectDefinition = (HypothermiaEffectDefinitionSO)_sceneManager.Config.HypothermiaEffect.Definition;
            _hotEffectDefinition         = (HotEffectDefinitionSO)_sceneManager.Config.HotEffect.Definition;
            _sunstrokeEffectDefinition   = (SunstrokeEffectDefinitionSO)_sceneManager.Config.SunstrokeEffect.Definition;

            _saveProjectManager           = Container.Scene.Project.GetElement<ISaveProjectManager>();
            // These handlers are subscribed at construction rather than in InitializeElement.
            // DisposeElement removes them.
            _saveProjectManager.OnBeforeGameplayLoad += ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad   += ScanAfterPostLoad;
        }

        /// <summary>
        /// Must run before Assign, because Assign dereferences the statistic fetched here.
        /// </summary>
        public void InitializeElement()
        {
            _statsManager = Container.GetElement<IStatisticsObjectManager>();
            // The stat ID comes from the cold definition, but all four bands read this same
            // statistic.
            _temperatureStat = _statsManager.GetStatistic(_coldEffectDefinition.TemperatureStatID);
            _targetManager = Container.GetElement<ITarget>();
            _targetManager.OnDeath += DeathHandler;
        }

        /// <summary>
        /// Drops the target and save handlers only. The statistic handler is removed by Unassign.
        /// </summary>
        public void DisposeElement()
        {
            _targetManager.OnDeath -= DeathHandler;
            _saveProjectManager.OnBeforeGameplayLoad -= ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad   -= ScanAfterPostLoad;
        }

        public void EnableElement()
        {
            _detectionManager.AddDetectableElement<ITemperatureObjectManager>(this);
            _sceneManager.AddTemperatureManager(this);
        }

        public void DisableElement()
        {
            _detectionManager.RemoveDetectableElement<ITemperatureObjectManager>(this);
            _sceneManager.RemoveTemperatureManager(this);
        }

        /// <summary>
        /// Nothing is applied immediately. The first band is chosen on the next ValueUpdate.
        /// </summary>
        public void Assign()
        {
            _temperatureStat.ValueUpdate += SetEffects;
        }

        public void Unassign()
        {
            _temperatureStat.ValueUpdate -= SetEffects;
        }

        /// <summary>
        /// Bands are tested from coldest upward against integer thresholds. With example thresholds
        /// of hypothermia -10, cold 5, hot 30 and sunstroke 40: -10 gives Hypothermia, 3 gives
        /// Cold, 5.5 gives None, 30 gives Hot and 40 gives Sunstroke. The cold band includes its
        /// threshold, and the hot band starts at its threshold.
        /// </summary>
        private void SetEffects()
        {
            float currentValue = _temperatureStat.GetValue(true, true);

            //Hypothermia (Low)
            if (currentValue <= _hypothermiaEffectDefinition.Threshold.Int)
            {
                //Skip if hypothermia effect was added
                if (_state is State.Hypothermia) return;
                // Clears every other effect before adding this one, so at most one temperature
                // effect stays applied.
                RemoveCold();
                RemoveHot();
                RemoveSunstroke();
                AddHypothermia();
                _state = State.Hypothermia;
                OnStateChanged?.Invoke();
                return;
            }
            
            //Cold (Low)
            if (currentValue > _hypothermiaEffectDefinition.Threshold.Int && currentValue <= _coldEffectDefinition.Threshold.Int)
            {
                // This guard, like the one for each band, stops repeated ValueUpdate ticks inside
                // the same band from re-adding effects or re-raising OnStateChanged.
                if (_state is State.Cold) return;
                RemoveHypothermia();
                RemoveHot();
                RemoveSunstroke();
                AddCold();
                _state = State.Cold;
                OnStateChanged?.Invoke();
                return;
            }
            
            //Cold(High) <-> Hot (Low)
            if (currentValue > _coldEffectDefinition.Threshold.Int && currentValue < _hotEffectDefinition.Threshold.Int)
            {
                // Neutral band: clears all four effects. If the state is already None, nothing is
                // touched.
                if (_state == State.None) return;
                RemoveCold();
                RemoveHypothermia();
                RemoveHot();
                RemoveSunstroke();
                _state = State.None;
                OnStateChanged?.Invoke();
                return;
            }

            //Hot (Low)
            if (currentValue >= _hotEffectDefinition.Threshold.Int && currentValue < _sunstrokeEffectDefinition.Threshold.Int)
            {
                if (_state is State.Hot) return;
                RemoveCold();
                RemoveHypothermia();
                RemoveSunstroke();
                AddHot();
                _state = State.Hot;
                OnStateChanged?.Invoke();
                return;
            }
            
            //Sunstroke (High)
            if (_state is State.Sunstroke) return;
            // Every value not caught above ends up here. With ascending thresholds, that means
            // values at or above the sunstroke threshold.
            RemoveCold();
            RemoveHypothermia();
            RemoveHot();
            AddSunstroke();
            _state = State.Sunstroke;
            OnStateChanged?.Invoke();

        }

        /// <summary>
        /// Each Add method checks the effects manager first so an effect is never added twice, then
        /// adds it with the conditions and parameters from the scene config.
        /// </summary>
        private void AddCold()
        {
            if (_effectsManager.HasEffect(Container, _coldEffectDefinition)) return;
            EffectWithParameters cold = _sceneManager.Config.ColdEffect;
            _effectsManager.AddEffect(Container, cold.Conditions, cold.Definition, cold.Parameters);
        }

        private void AddHypothermia()
        {
            if (_effectsManager.HasEffect(Container, _hypothermiaEffectDefinition)) return;
            EffectWithParameters hypothermia = _sceneManager.Config.HypothermiaEffect;
            _effectsManager.AddEffect(Container, hypothermia.Conditions, hypothermia.Definition, hypothermia.Parameters);
        }
        
        /// <summary>
        /// Each Remove method skips the call when the effect is absent.
        /// </summary>
        private void RemoveCold()
        {
            if (!_effectsManager.HasEffect(Container, _coldEffectDefinition)) return;
            _effectsManager.RemoveEffect(Container, _coldEffectDefinition);
        }
        
        private void RemoveHypothermia()
        {
            if (!_effectsManager.HasEffect(Container, _hypothermiaEffectDefinition)) return;
            _effectsManager.RemoveEffect(Container, _hypothermiaEffectDefinition);
        }
        
        private void AddHot()
        {
            if (_effectsManager.HasEffect(Container, _hotEffectDefinition)) return;
            EffectWithParameters hot = _sceneManager.Config.HotEffect;
            _effectsManager.AddEffect(Container, hot.Conditions, hot.Definition, hot.Parameters);
        }
        
        private void AddSunstroke()
        {
            if (_effectsManager.HasEffect(Container, _sunstrokeEffectDefinition)) return;
            EffectWithParameters sunstroke = _sceneManager.Config.SunstrokeEffect;
            _effectsManager.AddEffect(Container, sunstroke.Conditions, sunstroke.Definition, sunstroke.Parameters);
        }
        
        private void RemoveHot()
        {
            if (!_effectsManager.HasEffect(Container, _hotEffectDefinition)) return;
            _effectsManager.RemoveEffect(Container, _hotEffectDefinition);
        }
        
        private void RemoveSunstroke()
        {
            if (!_effectsManager.HasEffect(Container, _sunstrokeEffectDefinition)) return;
            _effectsManager.RemoveEffect(Container, _sunstrokeEffectDefinition);
        }
        
        /// <summary>
        /// Clears effects but leaves _state unchanged. A later update in the same band is therefore
        /// skipped by the guard and does not re-add the effect.
        /// </summary>
        private void DeathHandler()
        {
            RemoveCold();
            RemoveHypothermia();
            RemoveHot();
            RemoveSunstroke();
        }
        
        /// <summary>
        /// _state is reset to None so the first update after loading applies its band even if it
        /// matches the band held before.
        /// </summary>
        private void ResetBeforeLoad()
        {
            _state = State.None;
            RemoveCold();
            RemoveHypothermia();
            RemoveHot();
            RemoveSunstroke();
        }
        
        /// <summary>
        /// Checks in priority order and stops at the first effect found. If none is present, the
        /// state stays None and no event is raised.
        /// </summary>
        private void ScanAfterPostLoad()
        {
            if (_effectsManager.HasEffect(Container, _hypothermiaEffectDefinition))
            {
                _state = State.Hypothermia;
                OnStateChanged?.Invoke();
                return;
            }
            
            if (_effectsManager.HasEffect(Container, _coldEffectDefinition))
            {
                _state = State.Cold;
                OnStateChanged?.Invoke();
                return;
            }
            
            if (_effectsManager.HasEffect(Container, _hotEffectDefinition))
            {
                _state = State.Hot;
                OnStateChanged?.Invoke();
                return;
            }
            
            if (_effectsManager.HasEffect(Container, _sunstrokeEffectDefinition))
            {
                _state = State.Sunstroke;
                OnStateChanged?.Invoke();
                return;
            }
        }
    }
}
