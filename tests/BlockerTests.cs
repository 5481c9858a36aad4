using System.Linq;
using ElleLia.Core.Effects.Data;
using ElleLia.VF.Crafting.Logic;
using ElleLia.VF.Dialogues.Logic;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.Movement.Data;
using ElleLia.VF.Movement.Logic;
using ElleLia.VF.Survival.Example;
using ElleLia.VF.Survival.Logic;
using UnityEngine;
using Xunit;

namespace ElleLia.VF.Survival.Tests
{
    /// <summary>
    /// Survival effects refuse movement, focus, crafting, dialogue and interaction while they are
    /// on, and allow them again once the stat is refilled.
    /// </summary>
    public class BlockerTests
    {
        [Fact]
        public void Blockers_RefuseActionsWithTheNotification_WhileTheEffectIsOn()
        {
            SurvivalHost l_host = TestScene.Started();
            IMovementPlayerManager l_movement = l_host.Player.GetElement<IMovementPlayerManager>(true);
            // Starting at Sprint lets the check below show that the hunger effect drops the speed
            // back to Run.
            l_movement.TryChangeMoveSpeed(MoveSpeed.Sprint);

            l_host.Stat(SurvivalHost.NUTRITION).SetValue(5f);
            Assert.Equal(MoveSpeed.Run, l_movement.CurrentMoveSpeed);
            Assert.False(l_movement.TryJump());
            Assert.False(l_movement.TryChangeMoveSpeed(MoveSpeed.Sprint));
            // Only Sprint is refused while hungry; Walk stays allowed.
            Assert.True(l_movement.TryChangeMoveSpeed(MoveSpeed.Walk));
            Assert.Equal("I am too hungry to do that.", l_host.Notifications.Printed.Last());

            l_host.Stat(SurvivalHost.NUTRITION).SetValue(100f);
            Assert.True(l_movement.TryJump());
            Assert.True(l_movement.TryChangeMoveSpeed(MoveSpeed.Sprint));
        }

        [Fact]
        public void Blockers_OneOfTwoStackedEffectsGoing_KeepsTheJumpBlocked()
        {
            SurvivalHost l_host = TestScene.Started();
            EffectWithParameters l_starvation = l_host.Config.StarvationEffect;
            l_host.Effects.AddEffect(l_host.Player, l_starvation.Conditions, l_starvation.Definition, l_starvation.Parameters);
            l_host.Effects.AddEffect(l_host.Player, l_starvation.Conditions, l_starvation.Definition, l_starvation.Parameters);

            // Two copies were added and one removed, so the remaining copy must keep blocking the
            // jump.
            l_host.Effects.RemoveEffect(l_host.Player, l_starvation.Definition);

            Assert.False(l_host.Player.GetElement<IMovementPlayerManager>(true).TryJump());
        }

        [Fact]
        public void Blockers_FocusCraftingDialoguesAndInteractions()
        {
            SurvivalHost l_host = TestScene.Started();
            IFocusModePlayerManager l_focus = l_host.Player.GetElement<IFocusModePlayerManager>(true);
            ICraftingObjectManager l_crafting = l_host.Player.GetElement<ICraftingObjectManager>(true);
            IDialoguesSceneManager l_dialogues = l_host.Scene.GetElement<IDialoguesSceneManager>(true);
            IWashingInteractableManager l_washing = l_host.WashingSpot.GetElement<IWashingInteractableManager>(true);

            Assert.True(l_focus.TryEnableFocus());
            l_host.Stat(SurvivalHost.REST).SetValue(5f);
            // Focus that is already on must end when rest drops, not only refuse later requests.
            Assert.False(l_focus.IsFocused);
            l_host.Stat(SurvivalHost.INTOXICATION).SetValue(90f);
            // A print that repeats the last text is dropped, so this separator makes the drunk
            // notice checked below come from the refusals themselves.
            l_host.Notifications.Print(new ElleLia.VF.Notification.Logic.NonRepeatingNotification("-", null));

            Assert.False(l_focus.TryEnableFocus());
            Assert.False(l_crafting.TryCraft());
            Assert.False(l_dialogues.TryStartPlayerDialogue());
            Assert.False(l_host.PlayerInteraction.Interact(l_washing, new RaycastHit()));
            Assert.Equal("I am too drunk to do that.", l_host.Notifications.Printed.Last());

            l_host.Stat(SurvivalHost.REST).SetValue(100f);
            l_host.Stat(SurvivalHost.INTOXICATION).SetValue(0f);
            Assert.True(l_focus.TryEnableFocus());
            Assert.True(l_crafting.TryCraft());
            Assert.True(l_dialogues.TryStartPlayerDialogue());
            Assert.True(l_host.PlayerInteraction.Interact(l_washing, new RaycastHit()));
        }
    }
}
