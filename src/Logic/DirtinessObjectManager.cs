/*
 * Applies a dirty effect and a health-regeneration penalty once a dirtiness statistic reaches a
 * threshold. Every dirtiness update runs CheckValue. It recomputes the penalty modifier's value
 * and moves a two-value state between None and Dirty, adding or removing the effect and the
 * modifier only when the state changes. Death removes the effect. Load hooks clear the state
 * before a load and reattach the modifier if the loaded object still has the effect.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Effects.Logic;
using ElleLia.Core.Statistics.Data;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Survival.Data;
using UnityEngine;

namespace ElleLia.VF.Survival.Logic
{
    public class DirtinessObjectManager : LogicManager<IObjectContainer>, IDirtinessObjectManager
    {
        public IExhaustibleStatistic DirtinessExStat => _dirtinessExStat;

        private enum State
        {
            None,
            Dirty
        }

        private readonly ISaveProjectManager _saveProjectManager;
        private readonly IEffectsSceneManager _effectsManager;
        private ISurvivalSceneManager _sceneManager;
        private IExhaustibleStatistic _dirtinessExStat;
        private IStatistic _healthRegenStat;
        /// <summary>
        /// One modifier instance is reused. CheckValue rewrites its value on every update while
        /// dirty, but it is attached or detached only when the state changes.
        /// </summary>
        private StatisticModifier _healthRegenModifier;
        private ITarget _targetManager;
        private IStatisticsObjectManager _statsManager;
        /// <summary>
        /// Records which side of the threshold was last applied, so repeated updates on the same
        /// side only refresh the modifier value.
        /// </summary>
        private State _state;
        private DirtyEffectDefinitionSO _dirtyEffectDefinition;

        public DirtinessObjectManager(IObjectContainer p_container) : base(p_container)
        {
            _effectsManager = Container.Scene.GetElement<IEffectsSceneManager>(true);
            _sceneManager = Container.Scene.GetElement<ISurvivalSceneManager>(true);
            _dirtyEffectDefinition = (DirtyEffectDefinitionSO)_sceneManager.Config.DirtyEffect.Definition;
            _saveProjectManager = Container.Scene.Project.GetElement<ISaveProjectManager>(true);
            _saveProjectManager.OnBeforeGameplayLoad += ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad += ScanAfterPostLoad;
            
        }

        public void InitializeElement()
        {
            _statsManager = Container.GetElement<IStatisticsObjectManager>(true);
            _dirtinessExStat = _statsManager.GetExhaustibleStatistic(DirtyEffectDefinitionSO.DirtinessExStatID, true);
            _dirtinessExStat.OnValueUpdate += CheckValue;
            // It starts at zero; CheckValue sets its value before AddDirty first attaches it.
            _healthRegenModifier = new StatisticModifier(0, true);
            _healthRegenStat = _statsManager.GetStatistic(DirtyEffectDefinitionSO.HealthRegenStatID, true);

            _targetManager = Container.GetElement<ITarget>(true);
            _targetManager.OnDeath += DeathHandler;
        }

        public void DisposeElement()
        {
            _dirtinessExStat.OnValueUpdate -= CheckValue;
            _targetManager.OnDeath -= DeathHandler;
            _saveProjectManager.OnBeforeGameplayLoad -= ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad -= ScanAfterPostLoad;
        }

        private void CheckValue()
        {
            var value = _dirtinessExStat.GetValue();
            var threshold = _dirtyEffectDefinition.Threshold.Int;
            if (value < threshold)
            {
                if (_state == State.None)
                {
                    return;
                }

                RemoveDirty();
                _state = State.None;
                return;
            }
            else if (value >= threshold)
            {
                // Example: threshold 50, MaxValue 100 and value 75 give progression 0.5. With
                // RegenerationRange (0.2, 1), the divider is 0.6 and the modifier becomes -0.6.
                // Mathf.Lerp clamps progression to 0..1, so the modifier stays between -x/y at the
                // threshold and -1 at the maximum.
                var progression = (value - threshold) / (_dirtinessExStat.MaxValue - threshold);
                var divider = Mathf.Lerp(_dirtyEffectDefinition.RegenerationRange.x, _dirtyEffectDefinition.RegenerationRange.y,
                    progression);
                _healthRegenModifier.Value = -1 * (divider / _dirtyEffectDefinition.RegenerationRange.y);

                // The modifier is refreshed before this check, so its value keeps tracking
                // dirtiness while the state stays Dirty.
                if (_state == State.Dirty)
                {
                    return;
                }   

                AddDirty();
                _state = State.Dirty;
            }
        }

        private void AddDirty()
        {
            // Skipping both steps when the effect already exists keeps the modifier from being
            // attached twice through this path.
            if (_effectsManager.HasEffect(Container, _dirtyEffectDefinition))
            {
                return;
            }

            _healthRegenStat.AddModifier(_healthRegenModifier);

            var effect = _sceneManager.Config.DirtyEffect;
            _effectsManager.AddEffect(Container, effect.Conditions, effect.Definition, effect.Parameters);
        }
        
        private void RemoveDirty()
        {
            if (!_effectsManager.HasEffect(Container, _dirtyEffectDefinition))
            {
                return;
            }
            
            _healthRegenStat.RemoveModifier(_healthRegenModifier);
            _effectsManager.RemoveEffect(Container, _dirtyEffectDefinition);
        }

        private void DeathHandler()
        {
            RemoveDirty();
        }
        
        /// <summary>
        /// Resetting to None means the first dirtiness update after the load re-evaluates as if the
        /// object were clean.
        /// </summary>
        private void ResetBeforeLoad()
        {
            _state = State.None;
            RemoveDirty();
        }
        
        private void ScanAfterPostLoad()
        {
            // AddDirty would skip a restored effect, so the state and modifier are set directly;
            // the modifier keeps its last value until the next dirtiness update.
            var hasEffect = _effectsManager.HasEffect(Container, _dirtyEffectDefinition);
            if (hasEffect)
            {
                _state = State.Dirty;
                _healthRegenStat.AddModifier(_healthRegenModifier);
                return;
            }
        }
    }
}
