/*
 * Makes an object washable. It creates a Washing interaction for an instigator, blocks selection
 * while one is active, and clears it when the interaction finishes. For player instigators,
 * starting the interaction plays the configured sound on this object and raises OnPlayerWash.
 * AssignToInteraction must follow TryCreateInteraction, because only its finish handler resets the
 * manager so it can be selected again.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Audio.Logic;
using ElleLia.Core.Management.Logic;
using ElleLia.VF.Interaction.Data;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.Survival.Data;
using UnityEngine;

namespace ElleLia.VF.Survival.Logic
{
    public class WashingInteractableManager : LogicManager<IObjectContainer>, IWashingInteractableManager
    {
        /****************************************/
        private readonly ICoroutinesSceneManager _coroutines;
        private readonly ISurvivalSceneManager _survival;
        private Washing _washing;
        private readonly ISceneAudioManager _audioManager;
        /****************************************/

        public event Action OnInteractableUpdate;
        public event Action OnPlayerWash;
        public Washing Washing => _washing;
        public WashingInteractableConfigSO Config { get; }
        public Transform DetectableTransform => Container.GameObject.transform;
        public string InteractableName => Config.Name;
        /// <summary>
        /// Selectable only while no washing is active. FinishInteraction sets the field back to
        /// null.
        /// </summary>
        public bool CanBeSelected => _washing == null;
        public InteractionDefinitionSO InteractionDefinition { get; }

        public WashingInteractableManager(IObjectContainer p_container, WashingInteractableConfigSO p_config) : base(p_container)
        {
            Config = p_config;
            var database = Container.Scene.Project.Databases.GetElement<InteractionsDatabaseSO>();
            // The interaction definition is looked up once, by a fixed ID, in the project's
            // interactions database.
            InteractionDefinition = database.GetElementByID(458771u);
            
            _coroutines = Container.Scene.GetElement<ICoroutinesSceneManager>();
            _survival = Container.Scene.GetElement<ISurvivalSceneManager>();
            _audioManager = Container.Scene.GetElement<ISceneAudioManager>();
        }

        public bool TryCreateInteraction(IInteractionObjectManager p_instigator, RaycastHit p_hitData, out Interaction.Logic.Interaction p_interaction)
        {
            // Always returns true and replaces any current washing. Washing's constructor throws
            // for an instigator tagged neither Player nor Npc.
            _washing = new Washing(p_instigator, this);
            p_interaction = _washing;
            return true;
        }

        public void AssignToInteraction()
        {
            // NPC washing skips the start handler, so only players trigger the sound and
            // OnPlayerWash.
            if (_washing.IsPlayer)
            {
                _washing.OnStartInteraction += PlayerStartInteraction;
            }
            _washing.OnFinishInteraction += FinishInteraction;
        }

        private void PlayerStartInteraction()
        {
            _audioManager.Post(Config.Sfx, Container.GameObject);
            OnPlayerWash?.Invoke();
        }
        private void FinishInteraction()
        {
            _washing = null;
        }
    }
}
