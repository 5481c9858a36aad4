// The host's part (what Unity and the framework do in the game): the config assets, the project, the scene, the player and the interactables.
using System;
using System.Collections.Generic;
using AK.Wwise;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Audio.Logic;
using ElleLia.Core.Detection.Logic;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Effects.Logic;
using ElleLia.Core.Input.Logic;
using ElleLia.Core.Management.Logic;
using ElleLia.Core.Statistics.Data;
using ElleLia.Core.Statistics.Logic;
using ElleLia.Core.Time.Logic;
using ElleLia.Core.UI.Logic;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Crafting.Logic;
using ElleLia.VF.DateTime.Data;
using ElleLia.VF.DateTime.Logic;
using ElleLia.VF.Dialogues.Logic;
using ElleLia.VF.Gods.Logic;
using ElleLia.VF.Interaction.Data;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.Items.Inventory.Logic;
using ElleLia.VF.Movement.Logic;
using ElleLia.VF.Notification.Logic;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Survival.Data;
using ElleLia.VF.Survival.Logic;
using ElleLia.VF.Survival.Presentation;
using ElleLia.VF.UI.Presentation;
using ElleLia.VF.Visualization.Data;
using ElleLia.VF.Visualization.Logic;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.Rendering.HighDefinition;
using Zenject;

namespace ElleLia.VF.Survival.Example
{
    /// <summary>
    /// Builds a whole world in the constructor: config assets, project and scene containers with
    /// their managers, a Zenject container for the scene installer, and three object containers
    /// (player, bed, washing spot). Start is then called once to initialize and enable them, as
    /// Program does.
    /// </summary>
    public class SurvivalHost
    {
        /// <summary>
        /// These ids, wrapped in UintID, key the player's statistics in PlayerFrameworkInstaller
        /// and also the stat definitions, modifiers and regeneration references built here, so each
        /// use of one name must carry the same value.
        /// </summary>
        public const uint HEALTH = 196619u, HEALTH_REGEN = 196620u, NUTRITION = 196623u, HYDRATION = 196625u, REST = 196629u;
        public const uint TEMPERATURE = 196633u, INTOXICATION = 196636u, POISON = 196638u, DIRTINESS = 196645u, BLEEDING = 196649u;
        /// <summary>
        /// The washing id is also the interaction that the wasted effect blocks in
        /// CreateSceneConfig.
        /// </summary>
        public const uint REST_INTERACTION = 458765u, WASHING_INTERACTION = 458771u;

        public readonly SurvivalSceneConfigSO Config;
        public readonly SurvivalPostProcessConfigSO PostProcessConfig;
        public readonly InteractionsDatabaseSO Interactions;
        public readonly ProjectContainer Project;
        public readonly SceneContainer Scene;
        public readonly ObjectContainer Player;
        public readonly ObjectContainer Bed;
        public readonly ObjectContainer WashingSpot;
        /// <summary>
        /// The same instances are handed to the post-process switch installer below, so these
        /// fields refer to the volumes it was given.
        /// </summary>
        public readonly CustomPassVolume BleedingVolume = new CustomPassVolume();
        public readonly CustomPassVolume PoisonVolume = new CustomPassVolume();

        public SurvivalHost()
        {
            // Shared static state is reset first; per the Wwise stub this also clears
            // Event.Posted, so a second host in one process starts without the first one's posted
            // events.
            HostLoop.Reset();
            // Camera.main is static and stays null until it is set here, before any container is
            // built.
            Camera.main = new Camera(new GameObject("Main Camera"));

            // Interactions come first because CreateSceneConfig needs the washing definition,
            // fetched back by id, to list as blocked by the wasted effect.
            Interactions = ScriptableObject.CreateInstance<InteractionsDatabaseSO>();
            Interactions.Add(Interaction(REST_INTERACTION, "Interactions", "rest"));
            Interactions.Add(Interaction(WASHING_INTERACTION, "Interactions", "wash"));
            Config = CreateSceneConfig(Interactions.GetElementByID(WASHING_INTERACTION));
            // Each name must match a field of the asset type or Inspector.Set throws
            // MissingFieldException; the same holds for every Inspector call in this class.
            PostProcessConfig = Inspector.Asset<SurvivalPostProcessConfigSO>(
                ("_bleedingShaderMaterial", new Material()), ("_poisonShaderMaterial", new Material()),
                ("_vfxEnableTime", 0.5f), ("_vfxDisableTime", 0.5f));

            // The effects database is left empty; the effect definitions exist only inside the
            // scene config.
            DatabasesContainer l_databases = new DatabasesContainer();
            l_databases.Add(Interactions);
            l_databases.Add(ScriptableObject.CreateInstance<EffectsDatabaseSO>());
            Project = new ProjectContainer(l_databases);
            new TimeProjectManager(Project, 1f);
            // The scene needs the project, and SaveProjectManager takes both, so these lines keep
            // this order.
            Scene = new SceneContainer(Project);
            new SaveProjectManager(Project, Scene);

            new CoroutinesSceneManager(Scene);
            new EffectsSceneManager(Scene);
            new NotificationSceneManager(Scene);
            new DetectionSceneManager(Scene);
            new PostProcessingSceneManager(Scene);
            // The date starts in July, whose entry in _monthTemperatures is 22.
            new DateTimeSceneManager(Scene, Month.July, WeekDay.Monday, 1, 12, 0, 24f);
            new InputSceneManager(Scene);
            new SceneAudioManager(Scene);
            // Maps the input name to a key; "Interact" is also the _input that Interaction below
            // gives each definition.
            new InteractionSceneManager(Scene, new Dictionary<string, string> { ["Interact"] = "E" });
            new DialoguesSceneManager(Scene);
            new RitualsSceneManager(Scene);
            // Three panel schemes: Start shows the HUD panel, Program opens the survival panel,
            // and the rest scheme carries the button and slider sound events.
            new UiSceneManager(Scene,
                ScriptableObject.CreateInstance<HUDPanelControllerScheme>(),
                Inspector.Asset<RestUIControllerScheme>(("_restButtonSFX", new AK.Wwise.Event("Play_Rest")),
                    ("_cancelButtonSFX", new AK.Wwise.Event("Play_Cancel")), ("_changeTimeButtonSFX", new AK.Wwise.Event("Play_Change_Time")),
                    ("_changeSliderValueSFX", new AK.Wwise.Event("Play_Slider"))),
                ScriptableObject.CreateInstance<SurvivalUIControllerScheme>());

            // The scene is bound as ISceneContainer before InstallBindings, so constructor
            // injection there can fill scene parameters from this binding.
            DiContainer l_zenject = new DiContainer();
            l_zenject.BindInstance<ISceneContainer>(Scene);
            SurvivalSceneInstallerSO l_sceneInstaller = Inspector.Asset<SurvivalSceneInstallerSO>(("_config", Config));
            l_sceneInstaller.Container = l_zenject;
            l_sceneInstaller.InstallBindings();

            // The tag is set before the container is built. The installers come in this order:
            // framework managers, survival logic with its option flags, then the post-process
            // switch with its config and both volumes set by nested Inspector.Set calls.
            Player = new ObjectContainer(Scene, new GameObject("Player") { tag = "Player" },
                new PlayerFrameworkInstaller(),
                Inspector.Set(new SurvivalObjectInstaller(), "_options", SurvivalOptions.Nutrition | SurvivalOptions.Hydration | SurvivalOptions.Rest
                    | SurvivalOptions.Temperature | SurvivalOptions.Poison | SurvivalOptions.Intoxication | SurvivalOptions.Dirtiness | SurvivalOptions.Bleeding),
                Inspector.Set(Inspector.Set(Inspector.Set(new SurvivalPostProcessSwitchInstaller(),
                    "_config", PostProcessConfig), "_bleedingVolume", BleedingVolume), "_poisonVolume", PoisonVolume));
            // This is set only once the player container exists, so anything reading
            // Project.Player while that container is being built does not get this player.
            Project.Player = Player;

            // Bed and washing spot each pair a logic installer, configured through a config asset,
            // with a presentation installer; their names come from the Interactables table.
            Bed = new ObjectContainer(Scene, new GameObject("Bed"),
                Inspector.Set(new RestInteractableInstaller(), "_config",
                    Inspector.Asset<RestInteractableConfigSO>(("_name", new LocalizedString("Interactables", "bed")))),
                new RestInteractablePresInstaller());
            WashingSpot = new ObjectContainer(Scene, new GameObject("Washing Spot"),
                Inspector.Set(new WashingInteractableInstaller(), "_config",
                    Inspector.Asset<WashingInteractableConfigSO>(("_name", new LocalizedString("Interactables", "washing_spot")),
                        ("_sfx", new AK.Wwise.Event("Play_Washing")))),
                new WashingInteractablePresInstaller());
        }

        /// <summary>
        /// Runs two passes: all four containers are initialized before any is enabled, with the
        /// scene first in each pass. A new container belongs in both passes, in the same position.
        /// </summary>
        public void Start()
        {
            Scene.Initialize();
            Player.Initialize();
            Bed.Initialize();
            WashingSpot.Initialize();
            Scene.Enable();
            Player.Enable();
            Bed.Enable();
            WashingSpot.Enable();
            // The HUD panel is shown only after all four containers are enabled.
            Ui.GetPanel<HUDPanelController>().ShowHidePanel(true);
        }

        /// <summary>
        /// These look the manager up on every access instead of caching it.
        /// </summary>
        public IUiSceneManager Ui => Scene.GetElement<IUiSceneManager>(true);
        public INotificationSceneManager Notifications => Scene.GetElement<INotificationSceneManager>(true);
        public IEffectsSceneManager Effects => Scene.GetElement<IEffectsSceneManager>(true);
        public IInteractionPlayerManager PlayerInteraction => Player.GetElement<IInteractionPlayerManager>(true);

        /// <summary>
        /// Wraps the id in UintID and asks the player's statistics manager for an exhaustible
        /// statistic. HEALTH_REGEN and TEMPERATURE are made as plain Statistic in
        /// PlayerFrameworkInstaller, and Program reads temperature through
        /// ITemperatureObjectManager instead.
        /// </summary>
        public IExhaustibleStatistic Stat(uint p_id)
        {
            return Player.GetElement<IStatisticsObjectManager>(true).GetExhaustibleStatistic(new UintID(p_id), true);
        }

        /// <summary>
        /// Only the definition is compared, so two effects with different parameters but the same
        /// definition count alike.
        /// </summary>
        public bool HasEffect(EffectWithParameters p_effect)
        {
            return Effects.HasEffect(Player, p_effect.Definition);
        }

        /// <summary>
        /// Builds the scene config asset; each tuple names a field of SurvivalSceneConfigSO, set in
        /// order by Inspector.Asset.
        /// </summary>
        private static SurvivalSceneConfigSO CreateSceneConfig(InteractionDefinitionSO p_washing)
        {
            // Each temperature threshold is one asset shared by its effect and the matching
            // threshold field, so both always read the same value.
            IntSO l_hypothermia = Threshold(-10), l_cold = Threshold(5), l_hot = Threshold(25), l_sunstroke = Threshold(35);
            // One array is shared by every effect that stops health regeneration, so changing it
            // changes them all; effects given null get an empty array in Effect instead.
            InspectorExhaustibleStatisticReference[] l_stopHealthRegen = { new InspectorExhaustibleStatisticReference { ReferenceID = HEALTH } };

            // Thresholds pair up: hunger and thirst at 30 with starvation and dehydration at 10,
            // and tipsy 20, drunk 50 and wasted 80, with toxicated also at 50. Only effects with
            // blockers get a notification key, and drunk, which blocks sprint, gets none.
            return Inspector.Asset<SurvivalSceneConfigSO>(
                ("_hungerEffect", Effect<HungerEffectDefinitionSO>(Threshold(30), l_stopHealthRegen, Modifier(HEALTH_REGEN, -0.5f))),
                ("_starvationEffect", Effect<StarvationEffectDefinitionSO>(Threshold(10), l_stopHealthRegen, null, SurvivalEffectBlocker.Sprint | SurvivalEffectBlocker.Jump, "block_starving")),
                ("_thirstEffect", Effect<ThirstEffectDefinitionSO>(Threshold(30), l_stopHealthRegen, Modifier(HEALTH_REGEN, -0.5f))),
                ("_dehydrationEffect", Effect<DehydrationEffectDefinitionSO>(Threshold(10), l_stopHealthRegen, null, SurvivalEffectBlocker.Sprint, "block_dehydrated")),
                ("_tirednessEffect", Effect<TirednessEffectDefinitionSO>(Threshold(30), null, Modifier(HEALTH_REGEN, -0.25f))),
                ("_exhaustionEffect", Effect<ExhaustionEffectDefinitionSO>(Threshold(10), l_stopHealthRegen, null, SurvivalEffectBlocker.Sprint | SurvivalEffectBlocker.Jump | SurvivalEffectBlocker.FocusMode, "block_exhausted")),
                ("_restStatisticRegenerationPerHour", 10f),
                ("_restStatisticsToIgnoreTimeLapse", new[] { StatDefinition(REST, "Rest") }),
                ("_localization", new RestPanelLocalization
                {
                    RestTitle = new LocalizedString("Survival", "rest_title"), Hour = new LocalizedString("Survival", "hour"),
                    HoursGenitive = new LocalizedString("Survival", "hours_genitive"), Minute = new LocalizedString("Survival", "minute"),
                    MinutesGenitive = new LocalizedString("Survival", "minutes_genitive"), Morning = new LocalizedString("Survival", "morning"),
                    Afternoon = new LocalizedString("Survival", "afternoon"), Evening = new LocalizedString("Survival", "evening"),
                    Night = new LocalizedString("Survival", "night")
                }),
                ("_poisonedEffect", Effect<PoisonedEffectDefinitionSO>(Threshold(10), l_stopHealthRegen, null)),
                ("_toxicatedEffect", Effect<ToxicatedEffectDefinitionSO>(Threshold(50), l_stopHealthRegen, null, SurvivalEffectBlocker.Crafting, "block_toxicated")),
                ("_tipsyEffect", Effect<TipsyEffectDefinitionSO>(Threshold(20), null, null)),
                ("_drunkEffect", Effect<DrunkEffectDefinitionSO>(Threshold(50), null, null, SurvivalEffectBlocker.Sprint)),
                ("_wastedEffect", Effect<WastedEffectDefinitionSO>(Threshold(80), null, null, SurvivalEffectBlocker.Dialogues | SurvivalEffectBlocker.Crafting, "block_wasted", new[] { p_washing })),
                ("_tipsyChromaticAberration", new ChromaticAberrationParams { Intensity = 0.2f }),
                ("_tipsyLensDistortion", new LensDistortionParams { Intensity = 0.1f }),
                ("_drunkChromaticAberration", new ChromaticAberrationParams { Intensity = 0.5f }),
                ("_drunkLensDistortion", new LensDistortionParams { Intensity = 0.3f }),
                ("_wastedChromaticAberration", new ChromaticAberrationParams { Intensity = 1f }),
                ("_wastedLensDistortion", new LensDistortionParams { Intensity = 0.6f }),
                ("_dirtyEffect", Effect<DirtyEffectDefinitionSO>(Threshold(50), null, null)),
                ("_bleedingEffect", Effect<BleedingEffectDefinitionSO>(Threshold(10), l_stopHealthRegen, null)),
                ("_bleedingChance", 50),
                ("_bleedingDamagePerTick", 5),
                ("_bleedingDamageSfx", new AK.Wwise.Event("Play_Bleeding_Damage")),
                ("_bleedingInterval", Inspector.Set(new TimeReference(), "_ticks", 2)),
                ("_hypothermiaEffect", Effect<HypothermiaEffectDefinitionSO>(l_hypothermia, l_stopHealthRegen, null, SurvivalEffectBlocker.Sprint, "block_hypothermia")),
                ("_coldEffect", Effect<ColdEffectDefinitionSO>(l_cold, null, Modifier(HEALTH_REGEN, -0.25f))),
                ("_hotEffect", Effect<HotEffectDefinitionSO>(l_hot, null, Modifier(HEALTH_REGEN, -0.25f))),
                ("_sunstrokeEffect", Effect<SunstrokeEffectDefinitionSO>(l_sunstroke, l_stopHealthRegen, null, SurvivalEffectBlocker.Jump, "block_sunstroke")),
                ("_hypothermiaEffectThreshold", l_hypothermia),
                ("_coldEffectThreshold", l_cold),
                ("_hotEffectThreshold", l_hot),
                ("_sunstrokeEffectThreshold", l_sunstroke),
                ("_monthTemperatures", new[]
                {
                    new MonthTemperature { Month = Month.January, Temperature = -5 }, new MonthTemperature { Month = Month.February, Temperature = -3 },
                    new MonthTemperature { Month = Month.March, Temperature = 4 }, new MonthTemperature { Month = Month.April, Temperature = 10 },
                    new MonthTemperature { Month = Month.May, Temperature = 15 }, new MonthTemperature { Month = Month.June, Temperature = 19 },
                    new MonthTemperature { Month = Month.July, Temperature = 22 }, new MonthTemperature { Month = Month.August, Temperature = 21 },
                    new MonthTemperature { Month = Month.September, Temperature = 16 }, new MonthTemperature { Month = Month.October, Temperature = 10 },
                    new MonthTemperature { Month = Month.November, Temperature = 4 }, new MonthTemperature { Month = Month.December, Temperature = -2 }
                }),
                ("_timeOfDayTemperatures", new[]
                {
                    new TimeOfDayTemperature { TimeOfDay = TimeOfDay.Morning, Temperature = -2 }, new TimeOfDayTemperature { TimeOfDay = TimeOfDay.Afternoon, Temperature = 5 },
                    new TimeOfDayTemperature { TimeOfDay = TimeOfDay.Evening, Temperature = 0 }, new TimeOfDayTemperature { TimeOfDay = TimeOfDay.Night, Temperature = -8 }
                }));
        }

        /// <summary>
        /// Builds one effect: a definition asset with its threshold, a parameters object of the
        /// type the definition names, and an EffectWithParameters that holds both with no
        /// conditions.
        /// </summary>
        private static EffectWithParameters Effect<TDefinition>(IntSO p_threshold, InspectorExhaustibleStatisticReference[] p_stopRegeneration,
            StatModifiersReference[] p_modifiers, SurvivalEffectBlocker p_blockers = 0, string p_notification = null, InteractionDefinitionSO[] p_interactionsToBlock = null)
            where TDefinition : SurvivalEffectDefinitionSO, new()
        {
            TDefinition l_definition = ScriptableObject.CreateInstance<TDefinition>();
            l_definition.Threshold = p_threshold;
            if (l_definition is DirtyEffectDefinitionSO l_dirty)
            {
                // Only the dirty effect gets a regeneration range, here 1 to 4.
                l_dirty.RegenerationRange = new Vector2Int(1, 4);
            }

            // ParametersType must name a SurvivalEffect.Parameters type with a public
            // parameterless constructor, or this line throws.
            SurvivalEffect.Parameters l_parameters = (SurvivalEffect.Parameters)Activator.CreateInstance(l_definition.ParametersType);
            // Null arguments become empty arrays, so these parameter fields never hold null.
            l_parameters.ExStatToStopRegeneration = p_stopRegeneration ?? Array.Empty<InspectorExhaustibleStatisticReference>();
            l_parameters.StatModifiersRef = p_modifiers ?? Array.Empty<StatModifiersReference>();
            l_parameters.Blockers = p_blockers;
            l_parameters.InteractionsToBlock = p_interactionsToBlock ?? Array.Empty<InteractionDefinitionSO>();
            // Without a key the notification is a LocalizedString with null references, whose
            // IsEmpty is true; a key such as block_starving is looked up in the Survival table.
            l_parameters.BlockNotification = p_notification == null ? new LocalizedString() : new LocalizedString("Survival", p_notification);

            EffectWithParameters l_effect = new EffectWithParameters();
            // The definition, an empty conditions array and the parameters are written into fields
            // of this one EffectWithParameters.
            Inspector.Set(l_effect, "_definition", l_definition);
            Inspector.Set(l_effect, "_conditions", Array.Empty<ICondition>());
            return Inspector.Set(l_effect, "_parameters", l_parameters);
        }

        /// <summary>
        /// Public because PlayerFrameworkInstaller builds its stat definitions with it. Each call
        /// makes a new asset, so the Rest definition in _restStatisticsToIgnoreTimeLapse is a
        /// separate object from the player's and shares only its id and name.
        /// </summary>
        public static ExhaustibleStatisticDefinitionSO StatDefinition(uint p_id, string p_name)
        {
            return Inspector.Asset<ExhaustibleStatisticDefinitionSO>(("_elementId", new UintID(p_id)), ("_statName", p_name));
        }

        /// <summary>
        /// Each call makes a separate IntSO, so equal thresholds such as the three 30s are still
        /// distinct assets.
        /// </summary>
        private static IntSO Threshold(int p_value)
        {
            return Inspector.Asset<IntSO>(("_int", p_value));
        }

        /// <summary>
        /// Returns a one-entry array holding a single modifier of p_value for the given stat, the
        /// form that Effect stores in StatModifiersRef.
        /// </summary>
        private static StatModifiersReference[] Modifier(uint p_statId, float p_value)
        {
            return new[] { new StatModifiersReference { StatID = new UintID(p_statId), Modifiers = new[] { new StatisticModifier(p_value, false) } } };
        }

        /// <summary>
        /// Every interaction uses the "Interact" input and one text from p_table.
        /// </summary>
        private static InteractionDefinitionSO Interaction(uint p_id, string p_table, string p_text)
        {
            return Inspector.Asset<InteractionDefinitionSO>(("_elementId", new UintID(p_id)), ("_input", "Interact"),
                ("_interactionTexts", new[] { new LocalizedString(p_table, p_text) }));
        }
    }
}
