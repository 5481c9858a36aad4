/*
 * Saves the game with survival stats in chosen states, changes those stats, loads, and checks that
 * the effects come back. It also checks that the managers reacting to those effects, such as
 * regeneration, washing, targeting, intoxication and the VFX events, follow what was saved.
 */
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Survival.Example;
using ElleLia.VF.Survival.Logic;
using UnityEngine;
using Xunit;

namespace ElleLia.VF.Survival.Tests
{
    public class SaveLoadTests
    {
        [Fact]
        public void SaveAndLoad_BringsEffectsBackWithParameters_AndManagersFollow()
        {
            SurvivalHost l_host = TestScene.Started();
            ISaveProjectManager l_save = l_host.Project.GetElement<ISaveProjectManager>(true);
            l_host.Stat(SurvivalHost.NUTRITION).SetValue(20f);
            l_host.Stat(SurvivalHost.INTOXICATION).SetValue(90f);
            bool l_saved = false;
            // The autosave callback is checked right after the call, so it has to run before
            // AutoSaveGame returns.
            l_save.AutoSaveGame(() => l_saved = true);
            Assert.True(l_saved);

            // Resetting the stats clears every effect, so any effects seen after LoadGame can only
            // come from the save.
            l_host.Stat(SurvivalHost.NUTRITION).SetValue(100f);
            l_host.Stat(SurvivalHost.INTOXICATION).SetValue(0f);
            Assert.Empty(TestScene.EffectNames(l_host));
            l_save.LoadGame();

            Assert.Equal(new[] { "HungerEffect", "WastedEffect" }, TestScene.EffectNames(l_host));
            // The loaded effects reapply their consequences: health regeneration is blocked, the
            // regen stat is 0.5, washing is refused and the player counts as wasted.
            Assert.Equal(RegenerationMode.EffectBlocked, l_host.Stat(SurvivalHost.HEALTH).CurrentRegenerationMode);
            Assert.Equal(0.5f, TestScene.PlainStat(l_host, SurvivalHost.HEALTH_REGEN).GetValue());
            Assert.False(l_host.PlayerInteraction.Interact(l_host.WashingSpot.GetElement<IWashingInteractableManager>(true), new RaycastHit()));
            Assert.True(l_host.Player.GetElement<TargetPlayerManager>(true).IsWasted());
            Assert.Equal(IntoxicationState.Wasted, l_host.Player.GetElement<IIntoxicationObjectManager>(true).IntoxicationState);

            // Setting nutrition to 25 after loading must not repeat a voice line; at 50 hunger
            // ends and only WastedEffect remains.
            int l_said = l_host.Notifications.Said.Count;
            l_host.Stat(SurvivalHost.NUTRITION).SetValue(25f);
            Assert.Equal(l_said, l_host.Notifications.Said.Count);
            l_host.Stat(SurvivalHost.NUTRITION).SetValue(50f);
            Assert.Equal(new[] { "WastedEffect" }, TestScene.EffectNames(l_host));
        }

        [Fact]
        public void SaveAndLoad_ManagersTurnTheirVfxAndModifierBackOn()
        {
            SurvivalHost l_host = TestScene.Started();
            ISaveProjectManager l_save = l_host.Project.GetElement<ISaveProjectManager>(true);
            List<(bool, SurvivalVFXType)> l_changes = new List<(bool, SurvivalVFXType)>();
            // Handlers are attached before the stats change, so the last recorded event for each
            // type shows the state the load left on.
            l_host.Player.GetElement<IBleedingObjectManager>(true).OnBleedingEffectChange += (p_on, p_type) => l_changes.Add((p_on, p_type));
            l_host.Player.GetElement<IPoisonObjectManager>(true).OnPoisonEffectChange += (p_on, p_type) => l_changes.Add((p_on, p_type));
            l_host.Stat(SurvivalHost.BLEEDING).SetValue(1f);
            l_host.Stat(SurvivalHost.POISON).SetValue(60f);
            l_host.Stat(SurvivalHost.DIRTINESS).SetValue(75f);
            l_save.AutoSaveGame(null);

            l_save.LoadGame();

            Assert.Equal((true, SurvivalVFXType.Bleeding), l_changes.Last(x => x.Item2 == SurvivalVFXType.Bleeding));
            Assert.Equal((true, SurvivalVFXType.Poison), l_changes.Last(x => x.Item2 == SurvivalVFXType.Poison));
            // With bleeding, poison and dirtiness 75 loaded, the health regen stat is expected at
            // 0.375.
            Assert.Equal(0.375f, TestScene.PlainStat(l_host, SurvivalHost.HEALTH_REGEN).GetValue(), 4);
        }
    }
}
