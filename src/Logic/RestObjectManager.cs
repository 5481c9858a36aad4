/*
 * Tracks the rest exhaustible statistic on its container and keeps the configured tiredness and
 * exhaustion effects in step with it, where lower values mean less rested. The constructor
 * resolves scene services and definitions and subscribes to save-load events. InitializeElement
 * resolves the statistic and the death source and subscribes CheckValue and DeathHandler.
 * CheckValue places the value in one of three bands and changes effects only when the band differs
 * from the cached _state. Death and the start of a load strip both effects, and after a load the
 * band is rebuilt from the effects then present.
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

namespace ElleLia.VF.Survival.Logic
{
    public class RestObjectManager : LogicManager<IObjectContainer>, IRestObjectManager
    {
        private readonly ISaveProjectManager _saveProjectManager;
        private readonly IEffectsSceneManager _effectsManager;
        private readonly ISurvivalSceneManager _sceneManager;
        private readonly INotificationSceneManager _notifications;
        private readonly TirednessEffectDefinitionSO _tirednessEffectDefinition;
        private readonly ExhaustionEffectDefinitionSO _exhaustionEffectDefinition;
        private ITarget _targetManager;
        private IStatisticsObjectManager _statsManager;

        private IExhaustibleStatistic _restExStat;
        /// <summary>
        /// Null until InitializeElement has run.
        /// </summary>
        public IExhaustibleStatistic RestExStat => _restExStat;

        /// <summary>
        /// Band from the last handled update, starting at None. It is used to skip repeated effect
        /// calls and to choose voice lines.
        /// </summary>
        private State _state;

        public RestObjectManager(IObjectContainer p_container) : base(p_container)
        {
            _effectsManager = p_container.Scene.GetElement<IEffectsSceneManager>();
            _sceneManager = p_container.Scene.GetElement<ISurvivalSceneManager>();
            _notifications = p_container.Scene.GetElement<INotificationSceneManager>();
            // The casts throw InvalidCastException if the configured definitions are other types.
            _tirednessEffectDefinition = (TirednessEffectDefinitionSO)_sceneManager.Config.TirednessEffect.Definition;
            _exhaustionEffectDefinition = (ExhaustionEffectDefinitionSO)_sceneManager.Config.ExhaustionEffect.Definition;

            _saveProjectManager = p_container.Scene.Project.GetElement<ISaveProjectManager>();
            _saveProjectManager.OnBeforeGameplayLoad += ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad += ScanAfterPostLoad;
        }
        public void InitializeElement()
        {
            _statsManager = Container.GetElement<IStatisticsObjectManager>();
            // The statistic ID comes from the tiredness definition, not the exhaustion one.
            _restExStat = _statsManager.GetExhaustibleStatistic(_tirednessEffectDefinition.RestExStatID);
            _restExStat.OnValueUpdate += CheckValue;
            _targetManager = Container.GetElement<ITarget>();
            _targetManager.OnDeath += DeathHandler;
        }
        public void DisposeElement()
        {
            // Dereferences fields set in InitializeElement, so that call must have come first.
            _restExStat.OnValueUpdate -= CheckValue;
            _targetManager.OnDeath -= DeathHandler;
            _saveProjectManager.OnBeforeGameplayLoad -= ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad -= ScanAfterPostLoad;
        }

        private void CheckValue()
        {
            float val = _restExStat.GetValue();
            // Example with a tiredness threshold of 40 and an exhaustion threshold of 15: 41 gives
            // None, 40 and 16 give Tiredness, and 15 or below gives Exhaustion. Both thresholds
            // are whole numbers compared with the float value.
            if(val > _tirednessEffectDefinition.Threshold.Int)
            {
                if (_state == State.None)
                    return;
                RemoveTiredness();
                RemoveExhaustion();
                _state = State.None;
            }
            else if (val > _exhaustionEffectDefinition.Threshold.Int && val <= _tirednessEffectDefinition.Threshold.Int)
            {
                if (_state == State.Tiredness)
                    return;
                // Removing exhaustion first means recovering from Exhaustion leaves only
                // tiredness.
                RemoveExhaustion();
                AddTiredness();
                // The voice line plays on None to Tiredness and on Tiredness to Exhaustion. A
                // single update falling from None straight to Exhaustion plays none.
                if(_state == State.None)
                    _notifications.Say(VoiceNotificationType.SurvivalConditionTired);
                _state = State.Tiredness;
            }
            else
            {
                if (_state == State.Exhaustion)
                    return;
                RemoveTiredness();
                AddExhaustion();
                if (_state == State.Tiredness)
                    _notifications.Say(VoiceNotificationType.SurvivalConditionTired);
                _state = State.Exhaustion;
            }
        }

        private void AddTiredness()
        {
            // The HasEffect guards make every add and remove helper do nothing when the effect is
            // already in the wanted state.
            if (_effectsManager.HasEffect(Container, _tirednessEffectDefinition))
                return;
            var effect = _sceneManager.Config.TirednessEffect;
            _effectsManager.AddEffect(Container, effect.Conditions, effect.Definition, effect.Parameters);
        }

        private void AddExhaustion()
        {
            if (_effectsManager.HasEffect(Container, _exhaustionEffectDefinition))
                return;
            var effect = _sceneManager.Config.ExhaustionEffect;
            _effectsManager.AddEffect(Container, effect.Conditions, effect.Definition, effect.Parameters);
        }

        private void RemoveTiredness()
        {
            if (!_effectsManager.HasEffect(Container, _tirednessEffectDefinition))
                return;
            _effectsManager.RemoveEffect(Container, _tirednessEffectDefinition);
        }

        private void RemoveExhaustion()
        {
            if (!_effectsManager.HasEffect(Container, _exhaustionEffectDefinition))
                return;
            _effectsManager.RemoveEffect(Container, _exhaustionEffectDefinition);
        }

        private void DeathHandler()
        {
            RemoveTiredness();
            RemoveExhaustion();
        }

        /// <summary>
        /// Runs before a save is loaded, clearing the band and both effects.
        /// </summary>
        private void ResetBeforeLoad()
        {
            _state = State.None;
            RemoveTiredness();
            RemoveExhaustion();
        }

        private void ScanAfterPostLoad()
        {
            // Tiredness is checked first, so if both effects remain after a load the band becomes
            // Tiredness. The next update in the exhaustion band then removes tiredness and keeps
            // exhaustion.
            if(_effectsManager.HasEffect(Container, _tirednessEffectDefinition))
                _state = State.Tiredness;
            else if(_effectsManager.HasEffect(Container, _exhaustionEffectDefinition))
                _state = State.Exhaustion;
            else
                _state = State.None;
        }

        private enum State
        {
            None,
            Tiredness,
            Exhaustion,
        }
    }
}
