/*
 * Drives the bleeding and poison screen effects through stat changes and simulated frames, then
 * checks which volume is enabled and each material's _blendAmount. The first test walks through
 * four stages: one effect showing while a second waits, the handover once the first clears, a
 * ritual hiding the active volume, and the state after the player is disposed. The second test
 * checks that an effect removed while it is still waiting never shows.
 */
using ElleLia.VF.Gods.Logic;
using ElleLia.VF.Survival.Example;
using ElleLia.VF.Survival.Logic;
using UnityEngine;
using Xunit;

namespace ElleLia.VF.Survival.Tests
{
    public class PostProcessTests
    {
        [Fact]
        public void Vfx_FirstShowsSecondWaitsAndTakesOver_RitualHides_DisposeResets()
        {
            SurvivalHost l_host = TestScene.Started();
            Material l_bleeding = l_host.PostProcessConfig.GetMaterialByType(SurvivalVFXType.Bleeding);
            Material l_poison = l_host.PostProcessConfig.GetMaterialByType(SurvivalVFXType.Poison);

            l_host.Stat(SurvivalHost.BLEEDING).SetValue(1f);
            HostLoop.Frames(6, 0.1f);
            Assert.True(l_host.BleedingVolume.enabled);
            Assert.Equal(0.44f, l_bleeding.GetFloat("_blendAmount"), 4);

            // Bleeding is already showing, so poison raised now has to wait; its volume is still
            // off after another 0.6 s of frames.
            l_host.Stat(SurvivalHost.POISON).SetValue(60f);
            HostLoop.Frames(6, 0.1f);
            Assert.False(l_host.PoisonVolume.enabled);

            l_host.Stat(SurvivalHost.BLEEDING).SetValue(0f);
            // After 1.2 s bleeding is off with a blend of 0, and poison has taken over with its
            // blend at 0.34.
            HostLoop.Frames(12, 0.1f);
            Assert.False(l_host.BleedingVolume.enabled);
            Assert.Equal(0f, l_bleeding.GetFloat("_blendAmount"), 4);
            Assert.True(l_host.PoisonVolume.enabled);
            Assert.Equal(0.34f, l_poison.GetFloat("_blendAmount"), 4);

            AltarObjectManager l_altar = new AltarObjectManager();
            l_host.Scene.GetElement<IRitualsSceneManager>(true).ChangeUserState(l_altar);
            l_altar.StartRitualAnimation();
            Assert.False(l_host.PoisonVolume.enabled);
            l_altar.EndRitualAnimation();
            Assert.True(l_host.PoisonVolume.enabled);

            // After Dispose the bleeding blend reads 0.44 again, and starting a ritual no longer
            // turns the poison volume off.
            l_host.Player.Dispose();
            Assert.Equal(0.44f, l_bleeding.GetFloat("_blendAmount"));
            l_altar.StartRitualAnimation();
            Assert.True(l_host.PoisonVolume.enabled);
        }

        [Fact]
        public void Vfx_AWaitingOneRemovedNeverShows()
        {
            SurvivalHost l_host = TestScene.Started();
            l_host.Stat(SurvivalHost.BLEEDING).SetValue(1f);
            l_host.Stat(SurvivalHost.POISON).SetValue(60f);
            // No frames run between raising and clearing poison, so poison is removed while it is
            // still waiting behind bleeding.
            l_host.Stat(SurvivalHost.POISON).SetValue(0f);

            l_host.Stat(SurvivalHost.BLEEDING).SetValue(0f);
            HostLoop.Frames(12, 0.1f);

            Assert.False(l_host.BleedingVolume.enabled);
            Assert.False(l_host.PoisonVolume.enabled);
        }
    }
}
