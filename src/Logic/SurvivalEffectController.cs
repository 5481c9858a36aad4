/*
 * Shared base for survival effects such as cold, heat, hypothermia and sunstroke. On add and on
 * remove it runs three steps in the same order. It blocks or restores regeneration of exhaustible
 * stats and adds or removes stat modifiers. It blocks or unlocks interactions on the affected
 * container. For a Player-tagged container only, it hooks or unhooks veto delegates on movement,
 * focus mode, crafting and dialogues. When the player tries a blocked action, the vetoes post the
 * effect's localized block notification through the scene's notification manager.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Effects.Logic;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Interaction.Data;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.Notification.Logic;
using ElleLia.VF.Survival.Data;
using SurvivalEffectData = ElleLia.VF.Survival.Data.SurvivalEffect.Data;
using UnityEngine;

namespace ElleLia.VF.Survival.Logic
{
    /// <summary>
    /// Derived classes only supply CreateEffectData. The add and remove behaviour all comes from
    /// the OnAdd and OnRemove overrides here.
    /// </summary>
    public abstract class SurvivalEffectController<TEffectData, TDefinition> : EffectsController<TEffectData, TDefinition> where TEffectData : SurvivalEffectData where TDefinition : class, IEffectDefinition
    {
        protected ISceneContainer _scene;
        /// <summary>
        /// Data of the effect most recently added to the player, or null. PostNotification reads
        /// it, so it has to be set before any veto fires.
        /// </summary>
        protected SurvivalEffectData _playerEffectData;
        protected INotificationSceneManager _notifications;

        protected SurvivalEffectController(ISceneContainer p_scene, TDefinition p_definition) : base(p_definition)
        {
            _scene = p_scene;
            _notifications = _scene.GetElement<INotificationSceneManager>();
        }

        /// <summary>
        /// Same as the other constructor, but it leaves the definition to the base class's
        /// parameterless constructor.
        /// </summary>
        protected SurvivalEffectController(ISceneContainer p_scene)
        {
            _scene = p_scene;
            _notifications = p_scene.GetElement<INotificationSceneManager>();
        }

        protected override void OnAdd(TEffectData p_data)
        {
            SetStatEffects(p_data, true);
            SetInteractions(p_data, true);
            SetPlayerBlockers(p_data, true);
        }

        /// <summary>
        /// Runs the same three steps as OnAdd with the flag set to false, whether the base class
        /// removed the effect on its own or not.
        /// </summary>
        protected override void OnRemove(TEffectData p_data, bool p_autoRemoved)
        {
            SetStatEffects(p_data, false);
            SetInteractions(p_data, false);
            SetPlayerBlockers(p_data, false);
        }

        /// <summary>
        /// Does nothing when the container has no statistics manager. The interaction and
        /// player-blocker steps still run in that case.
        /// </summary>
        protected void SetStatEffects(SurvivalEffectData p_data, bool p_onAdd)
        {
            var statsManager = p_data.Container.GetElement<IStatisticsObjectManager>(false);

            if (statsManager is null) return;

            // A null or empty list skips regeneration blocking.
            if (p_data.Params.ExStatToStopRegeneration is not null && p_data.Params.ExStatToStopRegeneration.Length > 0)
            {
                for (var i = 0; i < p_data.Params.ExStatToStopRegeneration.Length; i++)
                {
                    var statIndex = new UlongID(p_data.Params.ExStatToStopRegeneration[i].ReferenceID).GetUintID();

                    var stat = statsManager.GetExhaustibleStatistic(statIndex);
                    if (stat is not null)
                    {
                        if (p_onAdd)
                        {
                            // On add, a stat already in EffectBlocked mode is left alone. On
                            // remove, the stat is reset without checking whether another effect
                            // still blocks it.
                            if (stat.CurrentRegenerationMode != RegenerationMode.EffectBlocked)
                            {
                                stat.SetRegenerationMode(RegenerationMode.EffectBlocked);
                            }
                        }
                        else
                        {
                            stat.ResetRegenerationMode();
                        }
                    }
                }
            }

            // Each entry targets one stat by StatID and carries its own list of modifiers. Entries
            // whose stat is not found are skipped.
            if (p_data.Params.StatModifiersRef is not null && p_data.Params.StatModifiersRef.Length > 0)
            {
                for (var i = 0; i < p_data.Params.StatModifiersRef.Length; i++)
                {
                    var statIndex = p_data.Params.StatModifiersRef[i].StatID;

                    var stat = statsManager.GetStatistic(statIndex);
                    if (stat is not null)
                    {
                        // Removal passes the same Params modifier entries that add passed, so with
                        // unchanged Params every modifier added is removed again.
                        for (var j = 0; j < p_data.Params.StatModifiersRef[i].Modifiers.Length; j++)
                        {
                            if (p_onAdd)
                            {
                                stat.AddModifier(p_data.Params.StatModifiersRef[i].Modifiers[j]);
                            }
                            else
                            {
                                stat.RemoveModifier(p_data.Params.StatModifiersRef[i].Modifiers[j]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This controller instance is both the blocker registered with the interaction manager and
        /// the key used to unlock, so blocks from different controllers stay separate.
        /// </summary>
        private void SetInteractions(SurvivalEffectData p_data, bool p_onAdd)
        {
            var interactionManager = p_data.Container.GetElement<IInteractionObjectManager>(false);

            if (interactionManager is null) return;

            if (p_onAdd)
            {
                // The blocker carries the effect's notification text and icon along with the
                // blocked interactions.
                var blocker = new InteractionBlockerData
                {
                    Blocker = this,
                    Notification = p_data.Params.BlockNotification,
                    NotificationIcon = p_data.Params.BlockImage
                };

                interactionManager.BlockInteractions(p_data.Params.InteractionsToBlock, blocker);
            }
            else
            {
                interactionManager.UnlockInteractions(p_data.Params.InteractionsToBlock, this);
            }
        }

        /// <summary>
        /// Containers not tagged Player are ignored. For the player, every flag set in
        /// Params.Blockers adds a veto delegate on add and removes the same delegate on remove.
        /// </summary>
        private void SetPlayerBlockers(SurvivalEffectData p_data, bool p_onAdd)
        {
            if (!p_data.Container.GameObject.CompareTag("Player"))
                return;

            // On remove this is cleared before PostNotification runs at the end, so removing an
            // effect posts no notification.
            _playerEffectData = p_onAdd ? p_data : null;

            var movementManager = p_data.Container.GetElement<Movement.Logic.IMovementPlayerManager>(true);

            if (p_onAdd)
            {
                // Sprint is switched off at once. The veto then refuses later requests for Sprint
                // speed and allows all other speeds.
                if (p_data.Params.Blockers.HasFlag(SurvivalEffectBlocker.Sprint))
                {
                    if (movementManager is not null)
                    {
                        movementManager.DisableSprint();
                        movementManager.CanChangeMoveSpeedDel +=
                            PlayerSprintBlocker;
                    }
                }

                if (p_data.Params.Blockers.HasFlag(SurvivalEffectBlocker.Jump))
                {
                    if (movementManager is not null)
                        movementManager.CanJumpDel += PlayerActionBlocker;
                }

                // Unlike movement and crafting, the focus-mode manager is used without a null
                // check. The container must provide it whenever FocusMode is flagged.
                if (p_data.Params.Blockers.HasFlag(SurvivalEffectBlocker.FocusMode))
                {
                    var focusModeManager = p_data.Container.GetElement<Interaction.Logic.IFocusModePlayerManager>();
                    focusModeManager.CanUseFocusMode += PlayerActionBlocker;
                    focusModeManager.DisableFocus();
                }

                if (p_data.Params.Blockers.HasFlag(SurvivalEffectBlocker.Crafting))
                {
                    var craftingManager = p_data.Container.GetElement<Crafting.Logic.ICraftingObjectManager>(false);
                    if (craftingManager is not null)
                        craftingManager.CanCraft += PlayerActionBlocker;
                }

                if (p_data.Params.Blockers.HasFlag(SurvivalEffectBlocker.Dialogues))
                {
                    // The dialogues manager comes from the scene, not the container, and is also
                    // used without a null check.
                    var dialoguesManager = p_data.Container.Scene.GetElement<Dialogues.Logic.IDialoguesSceneManager>();
                    dialoguesManager.CanPlayerStartDialogue += PlayerActionBlocker;
                }
            }
            else
            {
                // Removal does not call anything to re-enable sprint. It only detaches the veto.
                if (p_data.Params.Blockers.HasFlag(SurvivalEffectBlocker.Sprint))
                {
                    if (movementManager is not null)
                    {
                        movementManager.CanChangeMoveSpeedDel -= PlayerSprintBlocker;
                    }
                }

                if (p_data.Params.Blockers.HasFlag(SurvivalEffectBlocker.Jump))
                {
                    if (movementManager is not null)
                        movementManager.CanJumpDel -= PlayerActionBlocker;
                }

                if (p_data.Params.Blockers.HasFlag(SurvivalEffectBlocker.FocusMode))
                {
                    var focusModeManager = p_data.Container.GetElement<Interaction.Logic.IFocusModePlayerManager>();
                    focusModeManager.CanUseFocusMode -= PlayerActionBlocker;
                }

                if (p_data.Params.Blockers.HasFlag(SurvivalEffectBlocker.Crafting))
                {
                    var craftingManager = p_data.Container.GetElement<Crafting.Logic.ICraftingObjectManager>(false);
                    if (craftingManager is not null)
                        craftingManager.CanCraft -= PlayerActionBlocker;
                }

                if (p_data.Params.Blockers.HasFlag(SurvivalEffectBlocker.Dialogues))
                {
                    var dialoguesManager = p_data.Container.Scene.GetElement<Dialogues.Logic.IDialoguesSceneManager>();
                    dialoguesManager.CanPlayerStartDialogue -= PlayerActionBlocker;
                }
            }

            // On add, _playerEffectData has just been set, so the player sees the block
            // notification right away.
            PostNotification();
        }

        /// <summary>
        /// Veto used for jump, focus mode, crafting and dialogues. It always refuses and posts the
        /// block notification.
        /// </summary>
        private bool PlayerActionBlocker()
        {
            PostNotification();
            return false;
        }

        /// <summary>
        /// For example, a request for Walk returns true with no message, while a request for Sprint
        /// posts the notification and returns false.
        /// </summary>
        private bool PlayerSprintBlocker(Movement.Data.MoveSpeed p_speed)
        {
            if (p_speed != Movement.Data.MoveSpeed.Sprint)
                return true;

            PostNotification();
            return false;
        }

        /// <summary>
        /// Prints nothing when no player effect is stored or its notification is missing or empty.
        /// </summary>
        private void PostNotification()
        {
            if (_playerEffectData is null || _playerEffectData.Params.BlockNotification is null)
                return;

            if (!_playerEffectData.Params.BlockNotification.IsEmpty)
            {
                var notification = _playerEffectData.Params.BlockNotification.GetLocalizedString();
                _notifications.Print(new NonRepeatingNotification(notification, _playerEffectData.Params.BlockImage));
            }
        }
    }
}
