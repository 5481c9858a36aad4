/*
 * Holds survival tuning for a scene as a Unity asset: effect slots for hunger, thirst, rest,
 * intoxication, dirt, bleeding and temperature, plus the numbers and visual settings that go with
 * them. Values are set in the inspector on private serialized fields and are exposed only through
 * getters. The temperature getters are derived rather than stored: the range and the ideal point
 * come from four IntSO thresholds, with fixed fallbacks when a threshold is unassigned. Fahrenheit
 * values are converted from Celsius on every read.
 */
namespace ElleLia.VF.Survival.Data
{
    using global::ElleLia.Core.Architecture.Data;
    using global::ElleLia.Core.Effects.Data;
    using global::ElleLia.Core.Statistics.Data;
    using global::ElleLia.VF.DateTime.Data;
    using global::ElleLia.VF.Visualization.Data;
    using AK.Wwise;
    using System;
    using UnityEngine;
    using Event = AK.Wwise.Event;
    using ElleLia.VF.Save.Data;

    /// <summary>
    /// Adds an entry to Unity's asset create menu so instances of this config can be made in the
    /// editor.
    /// </summary>
    [CreateAssetMenu(menuName = "Configs/Survival/Survival Scene Config")]
    public class SurvivalSceneConfigSO : ScriptableObject
    {
        /// <summary>
        /// Six effect slots, each returned unchanged by a same-named getter; no getter checks
        /// whether a slot is assigned.
        /// </summary>
        [SerializeField] private EffectWithParameters      _hungerEffect;
        [SerializeField] private EffectWithParameters      _starvationEffect;
        [SerializeField] private EffectWithParameters      _thirstEffect;
        [SerializeField] private EffectWithParameters      _dehydrationEffect;
        [SerializeField] private EffectWithParameters      _tirednessEffect;
        [SerializeField] private EffectWithParameters      _exhaustionEffect;

        /// <summary>
        /// Min(0) only blocks negative entries in the inspector; the getter returns the stored
        /// value without clamping.
        /// </summary>
        [SerializeField, Min(0)] private float            _restStatisticRegenerationPerHour = 0.8f;
        /// <summary>
        /// Two-component offset defaulting to (-15, 15), exposed as NpcRestDefaultOffset and not
        /// used elsewhere in this class.
        /// </summary>
        [SerializeField] private Vector2Int              _npcRestDefaultOffset             = new(-15, 15);
        /// <summary>
        /// The inspector floor of 0.1 keeps this interval above zero when it is edited by hand.
        /// </summary>
        [SerializeField, Min(0.1f)] private float        _timeBetweenPlayerRestingHour     = 0.75f;
        /// <summary>
        /// Range(0, 1) keeps this value between zero and one in the inspector; it defaults to 0.1.
        /// </summary>
        [SerializeField, Range(0, 1)] private float      _minStatValueAfterRest            = 0.1f;
        /// <summary>
        /// Starts as an empty array, so a fresh asset gives callers an empty array rather than
        /// null.
        /// </summary>
        [SerializeField] private ExhaustibleStatisticDefinitionSO[] _restStatisticsToIgnoreTimeLapse = Array.Empty<ExhaustibleStatisticDefinitionSO>();
        [SerializeField] private RestPanelLocalization               _localization;

        
        /// <summary>
        /// Intoxication slots; only tipsy, drunk and wasted get paired post-process settings below.
        /// </summary>
        [SerializeField] private EffectWithParameters _poisonedEffect;
        [SerializeField] private EffectWithParameters _toxicatedEffect;
        [SerializeField] private EffectWithParameters _tipsyEffect;
        [SerializeField] private EffectWithParameters _drunkEffect;
        [SerializeField] private EffectWithParameters _wastedEffect;
        /// <summary>
        /// One chromatic aberration block and one lens distortion block for each of the three
        /// tiers, each returned unchanged by a matching getter.
        /// </summary>
        [SerializeField] private ChromaticAberrationParams _tipsyChromaticAberration;
        [SerializeField] private LensDistortionParams _tipsyLensDistortion;
        [SerializeField] private ChromaticAberrationParams _drunkChromaticAberration;
        [SerializeField] private LensDistortionParams _drunkLensDistortion;
        [SerializeField] private ChromaticAberrationParams _wastedChromaticAberration;
        [SerializeField] private LensDistortionParams _wastedLensDistortion;

        [SerializeField] private EffectWithParameters _dirtyEffect;

        /// <summary>
        /// No inspector limits here, unlike the two fields below; the defaults are 1 and 2.
        /// </summary>
        [SerializeField] private float _washFade = 1;
        [SerializeField] private float _washingTime = 2;
        /// <summary>
        /// The inspector keeps strength within 1..20 and the dirtiness threshold within 50..100.
        /// </summary>
        [SerializeField, Range(1, 20)] private float _waterBodiesWashingStrength = 1;
        [SerializeField, Range(50, 100)] private float _waterBodiesDirtinessThreshold = 80;

        [SerializeField] private EffectWithParameters _bleedingEffect;
        /// <summary>
        /// Integer slider held within 0..100 in the inspector, defaulting to 5.
        /// </summary>
        [SerializeField, Range(0, 100)] private int _bleedingChance = 5;
        /// <summary>
        /// Has no initializer, so it is 0 on a new asset until set.
        /// </summary>
        [SerializeField] private int             _bleedingDamagePerTick;
        /// <summary>
        /// The Event alias above makes this an AK.Wwise.Event reference.
        /// </summary>
        [SerializeField] private Event           _bleedingDamageSfx;
        /// <summary>
        /// Stored as a TimeReference and exposed only as a tick count through
        /// BleedingIntervalTicks.
        /// </summary>
        [SerializeField] private TimeReference   _bleedingInterval;

        /// <summary>
        /// Four temperature effects, ordered coldest to hottest, each matched by an IntSO threshold
        /// below.
        /// </summary>
        [SerializeField] private EffectWithParameters         _hypothermiaEffect;
        [SerializeField] private EffectWithParameters         _coldEffect;
        [SerializeField] private EffectWithParameters         _hotEffect;
        [SerializeField] private EffectWithParameters         _sunstrokeEffect;
        /// <summary>
        /// Hypothermia and sunstroke thresholds set the temperature range; cold and hot thresholds
        /// set the ideal temperature.
        /// </summary>
        [SerializeField] private IntSO                        _hypothermiaEffectThreshold;
        [SerializeField] private IntSO                        _coldEffectThreshold;
        [SerializeField] private IntSO                        _hotEffectThreshold;
        [SerializeField] private IntSO                        _sunstrokeEffectThreshold;
        /// <summary>
        /// The inspector limits this to 0..3, defaulting to 0.5.
        /// </summary>
        [SerializeField, Range(0, 3)] private float _temperaturePostProcessEffectTime = 0.5f;
        /// <summary>
        /// Neither array has an initializer; both are exposed as they are.
        /// </summary>
        [SerializeField] private MonthTemperature[]           _monthTemperatures;
        [SerializeField] private TimeOfDayTemperature[]       _timeOfDayTemperatures;

        [Space]
        [SerializeField]  private Color                       _lowTemperatureVignetteColor = Color.blue;
        [SerializeField, Range(0, 1)] private float _lowTemperatureVignetteIntensity = 0.25f;
        /// <summary>
        /// Cold-side post-process values are limited to -100..0 and hot-side values to 0..100, so
        /// their sign separates the two sides.
        /// </summary>
        [SerializeField, Range(-100, 0)] private float _hypothermiaEffectTemperaturePostProcessValue = -30;
        [SerializeField, Range(-100, 0)] private float _coldEffectTemperaturePostProcessValue = -10;
        
        [Space]
        [SerializeField] private Color                        _highTemperatureVignetteColor = Color.red;
        [SerializeField, Range(0,1)] private float _highTemperatureVignetteIntensity = 0.25f;
        [SerializeField, Range(0, 100)] private float _hotEffectTemperaturePostProcessValue = 10;
        [SerializeField, Range(0, 100)] private float _sunstrokeEffectTemperaturePostProcessValue = 30;

        /// <summary>
        /// Each end falls back on its own: with no hypothermia threshold and a sunstroke threshold
        /// of 35 the result is (-30, 35).
        /// </summary>
        public Vector2Int TemperatureRangeCelsius     => new((_hypothermiaEffectThreshold?.Int ?? -30), (_sunstrokeEffectThreshold?.Int ?? 30));
        /// <summary>
        /// Converts both ends on every read and rounds them to whole degrees, so the fallback range
        /// (-30, 30) becomes (-22, 86).
        /// </summary>
        public Vector2Int TemperatureRangeFahrenheit  => new(Mathf.RoundToInt(CelsiusToFahrenheit(TemperatureRangeCelsius.x)), Mathf.RoundToInt(CelsiusToFahrenheit(TemperatureRangeCelsius.y)));
        /// <summary>
        /// Nullable arithmetic: if either the cold or hot threshold is missing, the sum is null and
        /// the result falls back to 10; otherwise integer division truncates, so cold 10 and hot 25
        /// give 35 / 2 = 17.
        /// </summary>
        public int        IdealTemperatureCelsius     => (_coldEffectThreshold?.Int + _hotEffectThreshold?.Int) / 2 ?? 10;
        /// <summary>
        /// The fallback of 10 gives 50; an ideal of 17 gives 62.6, which rounds to 63.
        /// </summary>
        public int        IdealTemperatureFahrenheit  => Mathf.RoundToInt(CelsiusToFahrenheit(IdealTemperatureCelsius));

        public EffectWithParameters HungerEffect      => _hungerEffect;
        public EffectWithParameters ThirstEffect      => _thirstEffect;
        public EffectWithParameters StarvationEffect  => _starvationEffect;
        public EffectWithParameters DehydrationEffect => _dehydrationEffect;
        public EffectWithParameters TirednessEffect   => _tirednessEffect;
        public EffectWithParameters ExhaustionEffect  => _exhaustionEffect;
        public EffectWithParameters PoisonedEffect    => _poisonedEffect;
        public EffectWithParameters ToxicatedEffect   => _toxicatedEffect;
        public EffectWithParameters TipsyEffect       => _tipsyEffect;
        public EffectWithParameters DrunkEffect       => _drunkEffect;
        public EffectWithParameters WastedEffect      => _wastedEffect;

        public ChromaticAberrationParams TipsyChromaticAberration => _tipsyChromaticAberration;
        public LensDistortionParams      TipsyLensDistortion      => _tipsyLensDistortion;
        public ChromaticAberrationParams DrunkChromaticAberration => _drunkChromaticAberration;
        public LensDistortionParams      DrunkLensDistortion      => _drunkLensDistortion;
        public ChromaticAberrationParams WastedChromaticAberration => _wastedChromaticAberration;
        public LensDistortionParams      WastedLensDistortion      => _wastedLensDistortion;

        public float RestStatisticRegenerationPerHour => _restStatisticRegenerationPerHour;
        public float TimeBetweenPlayerRestingHour     => _timeBetweenPlayerRestingHour;
        public float MinStatValueAfterRest            => _minStatValueAfterRest;
        public ExhaustibleStatisticDefinitionSO[] RestStatisticsToIgnoreTimeLapse => _restStatisticsToIgnoreTimeLapse;
        public Vector2Int NpcRestDefaultOffset        => _npcRestDefaultOffset;
        public RestPanelLocalization Localization     => _localization;

        public EffectWithParameters DirtyEffect { get => _dirtyEffect; }
        
        public float WashFade        => _washFade;
        public float WashingTime     => _washingTime;
        public float WaterBodiesWashingStrength => _waterBodiesWashingStrength;
        public float WaterBodiesDirtinessThreshold => _waterBodiesDirtinessThreshold;

        public EffectWithParameters BleedingEffect => _bleedingEffect;
        /// <summary>
        /// Nothing is cached; Ticks is read from the TimeReference on each access.
        /// </summary>
        public int                  BleedingIntervalTicks { get => _bleedingInterval.Ticks; } 
        public int                  BleedingDamagePerTick => _bleedingDamagePerTick;
        public int                  BleedingChance => _bleedingChance;
        public Event                BleedingDamageSfx => _bleedingDamageSfx;

        // Temperature Effects
        
        public EffectWithParameters ColdEffect => _coldEffect;
        public EffectWithParameters HypothermiaEffect => _hypothermiaEffect;
        public EffectWithParameters HotEffect => _hotEffect;
        public EffectWithParameters SunstrokeEffect => _sunstrokeEffect;

        public float TemperaturePostProcessEffectTime => _temperaturePostProcessEffectTime;
        
        public Color LowTemperatureVignetteColor => _lowTemperatureVignetteColor;
        public float LowTemperatureVignetteIntensity => _lowTemperatureVignetteIntensity;
        public float HypothermiaEffectTemperaturePostProcessValue => _hypothermiaEffectTemperaturePostProcessValue;
        public float ColdEffectTemperaturePostProcessValue => _coldEffectTemperaturePostProcessValue;
        
        public Color HighTemperatureVignetteColor => _highTemperatureVignetteColor;
        public float HighTemperatureVignetteIntensity => _highTemperatureVignetteIntensity;
        public float HotEffectTemperaturePostProcessValue => _hotEffectTemperaturePostProcessValue;
        public float SunstrokeEffectTemperaturePostProcessValue => _sunstrokeEffectTemperaturePostProcessValue;

        public MonthTemperature[]     MonthTemperatures     => _monthTemperatures;
        public TimeOfDayTemperature[] TimeOfDayTemperatures => _timeOfDayTemperatures;

        /// <summary>
        /// Float conversion, e.g. 10 gives 10 * 9 / 5 + 32 = 50.
        /// </summary>
        private float CelsiusToFahrenheit(float p_celsius)
        {
            // p_celsius is a float, so the product is a float before the division and the 9 / 5
            // factor is never truncated to 1.
            return p_celsius * 9 / 5 + 32;
        }

        /// <summary>
        /// The reverse of CelsiusToFahrenheit, e.g. 50 gives (50 - 32) * 5 / 9 = 10.
        /// </summary>
        private float FahrenheitToCelsius(float p_fahrenheit)
        {
            return (p_fahrenheit - 32) * 5 / 9;
        }
    }
}
