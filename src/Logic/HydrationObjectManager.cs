/*
 * Tracks a hydration exhaustible statistic on one object container and keeps thirst and
 * dehydration effects in step with it. Each value update runs CheckValue, which places the value
 * in one of three bands (none, thirst, dehydration) using the two effect definitions' thresholds.
 * It then swaps the matching effect in through the scene effects manager and records the band in
 * _state, so later updates in the same band do nothing. Save events bracket a load: effects and
 * state are cleared before it, and the band is read back from the effects present afterward. Death
 * removes both effects. InitializeElement has to run before value updates, death or DisposeElement
 * are handled, because those paths use the statistic and target it looks up.
 */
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
using Zenject;

namespace ElleLia.VF.Survival.Logic
{
    public class HydrationObjectManager : LogicManager<IObjectContainer>, IHydrationObjectManager
    {
        private readonly ISaveProjectManager _saveProjectManager;
        private readonly IEffectsSceneManager _effectsManager;
        private readonly ISurvivalSceneManager _sceneManager;
        private readonly INotificationSceneManager _notifications;
        private readonly ThirstEffectDefinitionSO _thirstEffectDefinition;
        private readonly DehydrationEffectDefinitionSO _dehydrationEffectDefinition;
        
        private ITarget _targetManager;
        private IStatisticsObjectManager _statsManager;
        private IExhaustibleStatistic _hydrationExStat;

        private enum State
        {
            None,
            Thirst,
            Dehydration
        }
        /// <summary>
        /// Last band applied by CheckValue; it changes only there and in the save handlers, and
        /// lets CheckValue skip work when the band is unchanged.
        /// </summary>
        private State _state;
        
        /// <summary>
        /// Reads 0 until InitializeElement has looked up the statistic.
        /// </summary>
        public float Value => _hydrationExStat?.GetValue() ?? 0;
        public IExhaustibleStatistic Statistic => _hydrationExStat;
        
        public HydrationObjectManager(IObjectContainer p_container) : base(p_container)
        {
            _effectsManager = Container.Scene.GetElement<IEffectsSceneManager>();
            _sceneManager = Container.Scene.GetElement<ISurvivalSceneManager>();
            _notifications = Container.Scene.GetElement<INotificationSceneManager>();

            // The direct casts throw InvalidCastException if the survival config holds a
            // definition of another type.
            _thirstEffectDefinition = (ThirstEffectDefinitionSO)_sceneManager.Config.ThirstEffect.Definition;
            _dehydrationEffectDefinition = (DehydrationEffectDefinitionSO)_sceneManager.Config.DehydrationEffect.Definition;
 
            _saveProjectManager = Container.Scene.Project.GetElement<ISaveProjectManager>();
            // Subscribed at construction rather than in InitializeElement, so these handlers are
            // live from the start; DisposeElement removes them.
            _saveProjectManager.OnBeforeGameplayLoad += ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad += ScanAfterPostLoad;
        }
        
        public void InitializeElement()
        {
            _statsManager = Container.GetElement<IStatisticsObjectManager>();
            // The statistic ID comes from the thirst definition; the dehydration definition is
            // used only for its threshold and as the effect's identity.
            _hydrationExStat = _statsManager.GetExhaustibleStatistic(_thirstEffectDefinition.HydrationExStatID);
            _hydrationExStat.OnValueUpdate += CheckValue;
            
            _targetManager = Container.GetElement<ITarget>();
            _targetManager.OnDeath += DeathHandler;
        }

        public void DisposeElement()
        {
            _hydrationExStat.OnValueUpdate -= CheckValue;
            _targetManager.OnDeath -= DeathHandler;
            
            _saveProjectManager.OnBeforeGameplayLoad -= ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad -= ScanAfterPostLoad;
        }

        /// <summary>
        /// Bands, with Threshold.Int of thirst T and dehydration D: above T is none, above D up to
        /// and including T is thirst, and D or below is dehydration. Example with T = 30 and D =
        /// 10: 31 gives none, 30 and 11 give thirst, and 10 and 0 give dehydration.
        /// </summary>
        private void CheckValue()
        {
            float v_value = _hydrationExStat.GetValue();

            if (v_value > _thirstEffectDefinition.Threshold.Int)
            {
                if (_state == State.None)
                {
                    return;
                }

                RemoveThirst();
                RemoveDehydration();

                _state = State.None;
            }
            else if (v_value > _dehydrationEffectDefinition.Threshold.Int
                     && v_value <= _thirstEffectDefinition.Threshold.Int)
            {
                if (_state == State.Thirst)
                {
                    return;
                }
                
                RemoveDehydration();
                
                AddThirst();
               
                // The voice line plays only when entering thirst from none; climbing back from
                // dehydration is silent.
                if (_state == State.None)
                {
                    _notifications.Say(VoiceNotificationType.Thirst);
                }
                
                _state = State.Thirst;
            }
            else
            {
                if (_state == State.Dehydration)
                {
                    return;
                }
                
                RemoveThirst();

                AddDehydration();
                
                // The thirst voice line plays again only on the thirst-to-dehydration step;
                // dropping straight from none to dehydration plays nothing.
                if (_state == State.Thirst)
                {
                    _notifications.Say(VoiceNotificationType.Thirst);
                }
                
                _state = State.Dehydration;
            }
        }

        /// <summary>
        /// The HasEffect guards here and in the other helpers let CheckValue call them without
        /// knowing which effect is currently on.
        /// </summary>
        private void AddThirst()
        {
            if (_effectsManager.HasEffect(Container, _thirstEffectDefinition))
            {
                return;
            }
            // Adds using the full config entry, with its conditions and parameters, not just the
            // cached definition.
            EffectWithParameters v_effect = _sceneManager.Config.ThirstEffect;
            _effectsManager.AddEffect(Container, v_effect.Conditions, v_effect.Definition, v_effect.Parameters);
        }
        
        private void AddDehydration()
        {
            if (_effectsManager.HasEffect(Container, _dehydrationEffectDefinition))
            {
                return;
            }
            EffectWithParameters v_effect = _sceneManager.Config.DehydrationEffect;
            _effectsManager.AddEffect(Container, v_effect.Conditions, v_effect.Definition, v_effect.Parameters);
        }

        private void RemoveThirst()
        {
            if (!_effectsManager.HasEffect(Container, _thirstEffectDefinition))
            {
                return;
            }
            _effectsManager.RemoveEffect(Container, _thirstEffectDefinition);
        }

        private void RemoveDehydration()
        {
            if (!_effectsManager.HasEffect(Container, _dehydrationEffectDefinition))
            {
                return;
            }
            _effectsManager.RemoveEffect(Container, _dehydrationEffectDefinition);
        }

        /// <summary>
        /// Removes both effects but leaves _state unchanged.
        /// </summary>
        private void DeathHandler()
        {
            RemoveThirst();
            RemoveDehydration();
        }

        /// <summary>
        /// Runs before a save is loaded, so no effect or band from the current session carries into
        /// the loaded one.
        /// </summary>
        private void ResetBeforeLoad()
        {
            _state = State.None;
            RemoveThirst();
            RemoveDehydration();
        }

        /// <summary>
        /// Rebuilds _state from whichever effect is on the container after the load, without
        /// reading the statistic; thirst is checked first, so it wins if both effects are present.
        /// </summary>
        private void ScanAfterPostLoad()
        {
            if (_effectsManager.HasEffect(Container, _thirstEffectDefinition))
            {
                _state = State.Thirst;
            }
            else if (_effectsManager.HasEffect(Container, _dehydrationEffectDefinition))
            {
                _state = State.Dehydration;
            }
            else
            {
                _state = State.None;
            }
        }
    }
}
