/*
 * Turns an object into a rest spot the player can interact with. When a rest ends, it advances the
 * player's regenerable statistics as if the rested game time had passed. While enabled, it
 * registers itself with the scene's detection manager. It creates one Resting interaction at a
 * time, only for instigators tagged "Player", and clears it in FinishInteraction so the spot can
 * be selected again. Its interaction definition is looked up once, by a fixed ID, in the
 * interactions database.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Detection.Data;
using ElleLia.Core.Detection.Logic;
using ElleLia.VF.Interaction.Data;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.Survival.Data;
using UnityEngine;
using UnityEngine.Profiling;

namespace ElleLia.VF.Survival.Logic
{
    public class RestInteractableManager : LogicManager<IObjectContainer>, IRestInteractableManager
    {
        public event Action OnPlayerRest, OnInteractableUpdate;
        public RestInteractableConfigSO Config { get; }
        public InteractionDefinitionSO InteractionDefinition { get; }
        public Resting Resting => _resting;
        public string InteractableName => Config.Name;
        /// <summary>
        /// Selection is allowed only while no rest is in progress; _resting is set in
        /// TryCreateInteraction and cleared in FinishInteraction.
        /// </summary>
        public bool CanBeSelected => _resting == null;
        public Transform DetectableTransform => Container.GameObject.transform;

        private readonly IDetectionSceneManager _detectionManager;
        private readonly DateTime.Logic.IDateTimeSceneManager _dateTime;
        private readonly ISurvivalSceneManager _survival;
        private Resting _resting;
        /// <summary>
        /// This flag makes EnableElement and DisableElement repeatable, so the detection manager
        /// receives at most one add or remove per state change.
        /// </summary>
        private bool _addedToDetection;

        public RestInteractableManager(IObjectContainer p_container, RestInteractableConfigSO p_config) : base(p_container)
        {
            Config = p_config;
            _detectionManager = Container.Scene.GetElement<IDetectionSceneManager>(true);
            _dateTime = Container.Scene.GetElement<DateTime.Logic.IDateTimeSceneManager>(true);
            _survival = Container.Scene.GetElement<ISurvivalSceneManager>(true);

            var db = Container.Scene.Project.Databases.GetElement<InteractionsDatabaseSO>(true);
            InteractionDefinition = db.GetElementByID(458765, true);
        }

        public void EnableElement()
        {
            if (!_addedToDetection)
            {
                _detectionManager.AddDetectableElement<IRestInteractableManager>(this);
                _addedToDetection = true;
            }
        }

        public void DisableElement()
        {
            if (_addedToDetection)
            {
                _detectionManager.RemoveDetectableElement<IRestInteractableManager>(this);
                _addedToDetection = false;
            }
        }

        public bool TryCreateInteraction(IInteractionObjectManager p_instigator, RaycastHit p_hitData, out Interaction.Logic.Interaction p_interaction)
        {
            p_interaction = null;

            if (!p_instigator.Container.GameObject.CompareTag("Player"))
            {
                return false;
            }

            // A second instigator cannot start a rest while one is already in progress.
            if (_resting != null)
            {
                return false;
            }

            _resting = new Resting(p_instigator, this);
            p_interaction = _resting;
            return true;
        }

        /// <summary>
        /// This dereferences _resting, so TryCreateInteraction must have succeeded first.
        /// FinishInteraction, which frees the spot, is hooked only when the rest belongs to the
        /// player.
        /// </summary>
        public void AssignToInteraction()
        {
            if (_resting.IsPlayer)
            {
                OnPlayerRest?.Invoke();
                _resting.OnFinishInteraction += FinishInteraction;
            }
        }

        private void FinishInteraction()
        {
            if (_resting.RestTimeInGameMinutes > 0)
            {
                // Converts rested game minutes into real seconds. For example, 60 minutes with
                // RealtimeSecToGameplaySec 24 gives 3600 / 24 = 150 seconds.
                var secondsRest = _resting.RestTimeInGameMinutes * 60f / _dateTime.Config.DayConfig.RealtimeSecToGameplaySec;

                foreach (var regenerable in _resting.InstigatorStatsManager.Regenerables)
                {
                    var ignoreStat = false;
                    // Statistics listed in RestStatisticsToIgnoreTimeLapse, matched by ElementID,
                    // get no catch-up regeneration.
                    for (var i = 0; i < _survival.Config.RestStatisticsToIgnoreTimeLapse.Length; i++)
                    {
                        if (regenerable.Definition.ElementID ==
                            _survival.Config.RestStatisticsToIgnoreTimeLapse[i].ElementID)
                        {
                            ignoreStat = true;
                            break;
                        }
                    }

                    if (ignoreStat)
                    {
                        continue;
                    }

                    var prevValue = regenerable.GetValue();
                    float minValue = regenerable.MaxValue * _survival.Config.MinStatValueAfterRest;
                    // The floor is a fraction of the maximum: MinStatValueAfterRest 0.2 with
                    // MaxValue 100 gives 20. A stat already at or below the floor, such as 15, is
                    // left unchanged.
                    if (prevValue <= minValue)
                    {
                        continue;
                    }

                    if (regenerable.IsFull)
                    {
                        continue;
                    }

                    // A cooldown of about zero is treated as 1 to avoid dividing by zero.
                    var divider = Mathf.Approximately(regenerable.RegenerateCooldown, 0)
                        ? 1f
                        : regenerable.RegenerateCooldown;
                    // Counts how many cooldown periods fit in the rest and adds that many
                    // regeneration steps: 150 seconds, cooldown 5 and RegenerationValue 2 give 30
                    // × 2 = 60.
                    var valueToAdd = (secondsRest / divider) * regenerable.RegenerationValue;

                    regenerable.AddValue(valueToAdd);

                    float newValue = regenerable.GetValue();

                    // Stats at or below the floor were skipped earlier, so this catches an
                    // addition that took the value down to the floor or below, such as one from a
                    // negative RegenerationValue, and raises it to the floor.
                    if (newValue <= minValue)
                    {
                        Debug.Log($"Setting regenerable \"{regenerable.StatName}\" value to min allowed value after rest: {minValue} |" +
                                  $"Value to add: {valueToAdd} | Divider : {divider}");
                        regenerable.SetValue(minValue);
                    }
                }
            }

            // Clearing the rest makes CanBeSelected true again and lets TryCreateInteraction start
            // a new one.
            _resting = null;
        }
    }
}
