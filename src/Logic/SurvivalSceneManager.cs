/*
 * Sets up the survival systems of a scene and drives the ambient temperature of registered
 * objects. On initialization it caches the date-time and post-processing managers and registers
 * seventeen survival effect controllers with the effects manager, each built from its definition
 * in the config. Objects added as temperature managers get one modifier attached to their
 * temperature stat and are tracked in a lookup. Each tick recomputes the temperature from the
 * current month and time of day and writes it into every tracked modifier. InitializeElement must
 * run before the first tick, because the temperature calculation reads the cached date-time
 * manager.
 */
using UnityEngine;
using System.Linq;
using ElleLia.VF.Survival.Data;
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.DateTime.Logic;
using ElleLia.Core.Architecture.Logic;
using System.Collections.Generic;
using ElleLia.Core.Effects.Logic;
using ElleLia.VF.Visualization.Logic;
using ElleLia.Core.Statistics.Data;

namespace ElleLia.VF.Survival.Logic
{
    public class SurvivalSceneManager : LogicManager<ISceneContainer>, ISurvivalSceneManager
    {
        /// <summary>
        /// Read-only view over the same dictionary, so callers see additions and removals as they
        /// happen.
        /// </summary>
        public IReadOnlyDictionary<ITemperatureObjectManager, StatisticModifier> TemperatureObjectsLookup => _temperatureObjectsLookup;
        public SurvivalSceneConfigSO Config { get; }

        /// <summary>
        /// Maps each registered temperature object to the single modifier this manager attached to
        /// its temperature stat; removal needs that same modifier back.
        /// </summary>
        private readonly Dictionary<ITemperatureObjectManager, StatisticModifier> _temperatureObjectsLookup;
        private IDateTimeSceneManager _dateTime;
        private IPostProcessingSceneManager _postProcessingManager;

        public SurvivalSceneManager(ISceneContainer p_container, SurvivalSceneConfigSO p_config) : base(p_container)
        {
            Config = p_config;
            _temperatureObjectsLookup = new Dictionary<ITemperatureObjectManager, StatisticModifier>();
        }

        public void InitializeElement()
        {
            // Cached here, not fetched per tick; GetTemperatureModification dereferences it, so
            // ticking before this line runs fails.
            _dateTime = Container.GetElement<IDateTimeSceneManager>(true);
            _postProcessingManager = Container.GetElement<IPostProcessingSceneManager>(true);
            _postProcessingManager.ResetOrDequeueVignette(this);
            _postProcessingManager.ResetOrDequeueWhiteBalance(this);

            IEffectsSceneManager l_effects = Container.GetElement<IEffectsSceneManager>(true);

            // Each explicit cast throws InvalidCastException if the config holds a definition of a
            // different type, which stops registration of this controller and all later ones.
            l_effects.AddEffectsController(new HungerEffectController(Container, (HungerEffectDefinitionSO)Config.HungerEffect.Definition));
            l_effects.AddEffectsController(new ThirstEffectController(Container, (ThirstEffectDefinitionSO)Config.ThirstEffect.Definition));
            l_effects.AddEffectsController(new StarvationEffectController(Container, (StarvationEffectDefinitionSO)Config.StarvationEffect.Definition));
            l_effects.AddEffectsController(new DehydrationEffectController(Container, (DehydrationEffectDefinitionSO)Config.DehydrationEffect.Definition));
            l_effects.AddEffectsController(new TirednessEffectController(Container, (TirednessEffectDefinitionSO)Config.TirednessEffect.Definition));
            l_effects.AddEffectsController(new ExhaustionEffectController(Container, (ExhaustionEffectDefinitionSO)Config.ExhaustionEffect.Definition));
            l_effects.AddEffectsController(new PoisonedEffectController(Container, (PoisonedEffectDefinitionSO)Config.PoisonedEffect.Definition));
            l_effects.AddEffectsController(new ToxicatedEffectController(Container, (ToxicatedEffectDefinitionSO)Config.ToxicatedEffect.Definition));
            l_effects.AddEffectsController(new TipsyEffectController(Container, (TipsyEffectDefinitionSO)Config.TipsyEffect.Definition));
            l_effects.AddEffectsController(new DrunkEffectController(Container, (DrunkEffectDefinitionSO)Config.DrunkEffect.Definition));
            l_effects.AddEffectsController(new WastedEffectController(Container, (WastedEffectDefinitionSO)Config.WastedEffect.Definition));
            l_effects.AddEffectsController(new BleedingEffectController(Container, (BleedingEffectDefinitionSO)Config.BleedingEffect.Definition));
            l_effects.AddEffectsController(new DirtyEffectController(Container, (DirtyEffectDefinitionSO)Config.DirtyEffect.Definition));
            l_effects.AddEffectsController(new ColdEffectController(Container, (ColdEffectDefinitionSO)Config.ColdEffect.Definition));
            l_effects.AddEffectsController(new HotEffectController(Container, (HotEffectDefinitionSO)Config.HotEffect.Definition));
            l_effects.AddEffectsController(new HypothermiaEffectController(Container, (HypothermiaEffectDefinitionSO)Config.HypothermiaEffect.Definition));
            l_effects.AddEffectsController(new SunstrokeEffectController(Container, (SunstrokeEffectDefinitionSO)Config.SunstrokeEffect.Definition));
        }

        public void TickElement()
        {
            ProcessTemperature();
        }

        public void AddTemperatureManager(ITemperatureObjectManager p_temp)
        {
            // A repeat registration returns early, so no second modifier is stacked on the same
            // stat and Assign is not called twice.
            if (_temperatureObjectsLookup.ContainsKey(p_temp))
            { return; }

            // Starts at 0f; the next ProcessTemperature pass overwrites it with the computed
            // temperature.
            StatisticModifier l_temperatureMod = new StatisticModifier(0f, false);
            p_temp.TemperatureStat.AddModifier(l_temperatureMod);

            _temperatureObjectsLookup.Add(p_temp, l_temperatureMod);
            p_temp.Assign();
        }

        public void RemoveTemperatureManager(ITemperatureObjectManager p_temp)
        {
            // Unknown objects are ignored, so removing twice or removing an object never added
            // does nothing and Unassign is not called.
            if (!_temperatureObjectsLookup.ContainsKey(p_temp))
            { return; }

            // Removes the exact modifier stored at registration, before the entry is dropped from
            // the lookup.
            p_temp.TemperatureStat.RemoveModifier(_temperatureObjectsLookup[p_temp]);
            _temperatureObjectsLookup.Remove(p_temp);

            p_temp.Unassign();
        }

        private void ProcessTemperature()
        {
            foreach (var l_keyPair in _temperatureObjectsLookup)
            {
                ITemperatureObjectManager l_obj = l_keyPair.Key;
                StatisticModifier l_mod = l_keyPair.Value;

                float l_calc = GetTemperatureModification(l_obj);
                float l_current = l_mod.Value; 

                // Mathf.Approximately skips objects whose modifier already holds the value, so no
                // update is published when nothing changed.
                if (Mathf.Approximately(l_calc, l_current))
                { continue; }

                l_mod.Value = l_calc;
                // Writing the value alone does not notify listeners; this call publishes the new
                // temperature.
                l_obj.TemperatureStat.PublishValueUpdate();
            }
        }

        /// <summary>
        /// Adds the month temperature to the time-of-day temperature and clamps the sum to the
        /// configured range. Example with range (-20, 40): month 10 and time of day -3 give 7;
        /// month 38 and time of day 6 give 44, clamped to 40. The argument is not read, so every
        /// registered object gets the same value in a given tick.
        /// </summary>
        public float GetTemperatureModification(ITemperatureObjectManager p_temperatureManager)
        {
            // Takes the first configured entry whose month type matches the current calendar
            // month; the next line matches time of day the same way.
            float l_month = Config.MonthTemperatures.FirstOrDefault(x => x.Month == _dateTime.Calendar.MonthConfig.Type).Temperature;
            float l_tod = Config.TimeOfDayTemperatures.FirstOrDefault(x => x.TimeOfDay == _dateTime.Day.TimeOfDayConfig.TimeOfDay).Temperature;

            return Mathf.Clamp(l_month + l_tod, Config.TemperatureRangeCelsius.x, Config.TemperatureRangeCelsius.y);
        }
    }
}
