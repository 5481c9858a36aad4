/*
 * Tracks the nutrition exhaustible statistic on its container and keeps the configured hunger and
 * starvation effects in step with it. The constructor resolves scene services and the typed effect
 * definitions, and it subscribes to save-load events. InitializeElement then resolves the
 * statistic and the death source on the container and subscribes CheckValue and DeathHandler.
 * CheckValue maps the value to one of three bands and swaps effects only when the band differs
 * from the cached _state. Death and the start of a load remove both effects, and after a load
 * _state is rebuilt from whichever effects are then on the container.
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

namespace ElleLia.VF.Survival.Logic
{
    public class NutritionObjectManager : LogicManager<IObjectContainer>, INutritionObjectManager
    {
        private readonly ISaveProjectManager _saveProjectManager;
        private readonly IEffectsSceneManager _effectsManager;
        private readonly ISurvivalSceneManager _sceneManager;
        private readonly INotificationSceneManager _notifications;
        private readonly HungerEffectDefinitionSO _hungerEffectDefinition;
        private readonly StarvationEffectDefinitionSO _starvationEffectDefinition;
        private ITarget _targetManager;
        private IStatisticsObjectManager _statsManager;

        private IExhaustibleStatistic _nutritionExStat;
        /// <summary>
        /// Reads 0 until InitializeElement has resolved the statistic.
        /// </summary>
        public float Value => _nutritionExStat?.GetValue() ?? 0f;
        public IExhaustibleStatistic Statistic => _nutritionExStat;

        /// <summary>
        /// Band from the last handled update, starting at None. CheckValue compares against it to
        /// skip repeated effect calls and to decide whether a voice line plays.
        /// </summary>
        private State _state;

        public NutritionObjectManager(IObjectContainer p_container) : base(p_container)
        {
            _effectsManager = p_container.Scene.GetElement<IEffectsSceneManager>();
            _sceneManager = p_container.Scene.GetElement<ISurvivalSceneManager>();
            _notifications = p_container.Scene.GetElement<INotificationSceneManager>();
            // The cast throws InvalidCastException if the configured definition is another type.
            // These typed definitions supply the thresholds and the statistic ID.
            _hungerEffectDefinition = (HungerEffectDefinitionSO)_sceneManager.Config.HungerEffect.Definition;
            _starvationEffectDefinition = (StarvationEffectDefinitionSO)_sceneManager.Config.StarvationEffect.Definition;
            _saveProjectManager = p_container.Scene.Project.GetElement<ISaveProjectManager>();
            // Subscribed in the constructor rather than in InitializeElement, so load events reach
            // this object from construction until DisposeElement.
            _saveProjectManager.OnBeforeGameplayLoad += ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad += ScanAfterPostLoad;
        }
        public void InitializeElement()
        {
            _statsManager = Container.GetElement<IStatisticsObjectManager>();
            _nutritionExStat = _statsManager.GetExhaustibleStatistic(_hungerEffectDefinition.NutritionExStatID);
            _nutritionExStat.OnValueUpdate += CheckValue;
            _targetManager = Container.GetElement<ITarget>();
            _targetManager.OnDeath += DeathHandler;
        }
        public void DisposeElement()
        {
            // Dereferences fields set in InitializeElement, so that call must have come first.
            _nutritionExStat.OnValueUpdate -= CheckValue;
            _targetManager.OnDeath -= DeathHandler;
            _saveProjectManager.OnBeforeGameplayLoad -= ResetBeforeLoad;
            _saveProjectManager.OnPostGameplayLoad -= ScanAfterPostLoad;
        }

        private void CheckValue()
        {
            float val = _nutritionExStat.GetValue();
            // Higher values mean better fed. Example with a hunger threshold of 30 and a
            // starvation threshold of 10: 31 gives None, 30 and 11 give Hunger, and 10 or below
            // gives Starvation. The thresholds are read as whole numbers and compared with the
            // float value.
            if (val > _hungerEffectDefinition.Threshold.Int)
            {
                if (_state == State.None)
                    return;
                RemoveHunger();
                RemoveStarvation();
                _state = State.None;
            }
            else if (val > _starvationEffectDefinition.Threshold.Int && val <= _hungerEffectDefinition.Threshold.Int)
            {
                if (_state == State.Hunger)
                    return;
                // Removing first means a recovery out of Starvation leaves only the hunger effect
                // on the container.
                RemoveStarvation();
                AddHunger();
                // The voice line plays only on entering Hunger from None. The starvation branch
                // plays the same line only when coming from Hunger, so a single update that drops
                // from None straight to Starvation plays none.
                if(_state == State.None)
                    _notifications.Say(VoiceNotificationType.SurvivalConditionHungry);
                _state = State.Hunger;
            }
            else
            {
                if (_state == State.Starvation)
                    return;
                RemoveHunger();
                AddStarvation();
                if (_state == State.Hunger)
                    _notifications.Say(VoiceNotificationType.SurvivalConditionHungry);
                _state = State.Starvation;
            }
        }

        private void AddHunger()
        {
            // Each add and remove helper checks HasEffect first, so calling it when the effect is
            // already in the wanted state does nothing.
            if (_effectsManager.HasEffect(Container, _hungerEffectDefinition))
                return;
            var effect = _sceneManager.Config.HungerEffect;
            _effectsManager.AddEffect(Container, effect.Conditions, effect.Definition, effect.Parameters);
        }

        private void AddStarvation()
        {
            if (_effectsManager.HasEffect(Container, _starvationEffectDefinition))
                return;
            var effect = _sceneManager.Config.StarvationEffect;
            _effectsManager.AddEffect(Container, effect.Conditions, effect.Definition, effect.Parameters);
        }

        private void RemoveHunger()
        {
            if (!_effectsManager.HasEffect(Container, _hungerEffectDefinition))
                return;
            _effectsManager.RemoveEffect(Container, _hungerEffectDefinition);
        }

        private void RemoveStarvation()
        {
            if (!_effectsManager.HasEffect(Container, _starvationEffectDefinition))
                return;
            _effectsManager.RemoveEffect(Container, _starvationEffectDefinition);
        }

        private void DeathHandler()
        {
            RemoveHunger();
            RemoveStarvation();
        }

        /// <summary>
        /// Runs before a save is loaded. It clears the band and both effects so the loaded data
        /// starts from a container without them.
        /// </summary>
        private void ResetBeforeLoad()
        {
            _state = State.None;
            RemoveHunger();
            RemoveStarvation();
        }

        private void ScanAfterPostLoad()
        {
            // Starvation is checked first, so if both effects are present the band becomes
            // Starvation. Rebuilding _state here lets the next CheckValue compare against the
            // effects that actually exist after the load.
            if(_effectsManager.HasEffect(Container, _starvationEffectDefinition))
                _state = State.Starvation;
            else if(_effectsManager.HasEffect(Container, _hungerEffectDefinition))
                _state = State.Hunger;
            else
                _state = State.None;
        }

        private enum State
        {
            None,
            Hunger,
            Starvation,
        }
    }
}
