/*
 * Checks the washing spot: the sound, the HUD fade, the finish event and when the spot is free
 * again for the player. It also covers an NPC using the spot. The last test checks that the rest
 * and wash prompt subcontrollers fill their texts only for their own kind of interactable.
 */
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.UI.Data;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.Interaction.Presentation;
using ElleLia.VF.Survival.Example;
using ElleLia.VF.Survival.Logic;
using ElleLia.VF.Survival.Presentation;
using ElleLia.VF.UI.Presentation;
using TMPro;
using UnityEngine;
using Xunit;

namespace ElleLia.VF.Survival.Tests
{
    public class WashingTests
    {
        [Fact]
        public void Washing_PostsSoundFadesTheHudWaitsAndFinishes()
        {
            SurvivalHost l_host = TestScene.Started();
            IWashingInteractableManager l_washing = l_host.WashingSpot.GetElement<IWashingInteractableManager>(true);
            HUDPanelController l_hud = l_host.Ui.GetPanel<HUDPanelController>();
            List<IInteractableObjectManager> l_finished = new List<IInteractableObjectManager>();
            l_host.PlayerInteraction.OnFinishInteraction += (p_interactable, p_hit) => l_finished.Add(p_interactable);

            Assert.True(l_host.PlayerInteraction.Interact(l_washing, new RaycastHit()));
            // Interacting posts the spot's configured sound once on the spot's GameObject and
            // marks the spot busy.
            Assert.Equal(l_host.WashingSpot.GameObject, AK.Wwise.Event.Posted.Single(x => x.Event == l_washing.Config.Sfx).Target);
            Assert.False(l_washing.CanBeSelected);

            // The HUD is faded out after 1.2 s and still at 3 s, with no finish yet; by 4 s it is
            // back and the finish event has fired once, for this spot.
            HostLoop.Frames(12, 0.1f);
            Assert.Equal(0f, l_hud.Alpha);
            HostLoop.Frames(18, 0.1f);
            Assert.Equal(0f, l_hud.Alpha);
            Assert.Empty(l_finished);
            HostLoop.Frames(10, 0.1f);

            Assert.Equal(1f, l_hud.Alpha);
            Assert.Equal(new IInteractableObjectManager[] { l_washing }, l_finished);
            Assert.True(l_washing.CanBeSelected);
            // A finished spot can be used again straight away.
            Assert.True(l_host.PlayerInteraction.Interact(l_washing, new RaycastHit()));
        }

        [Fact]
        public void Washing_ByAnNpcFreesTheSpotWhenItFinishes()
        {
            SurvivalHost l_host = TestScene.Started();
            WashingInteractableManager l_washing = (WashingInteractableManager)l_host.WashingSpot.GetElement<IWashingInteractableManager>(true);
            ObjectContainer l_npc = new ObjectContainer(l_host.Scene, new GameObject("Npc") { tag = "Npc" }, new PlayerFrameworkInstaller());

            Assert.True(l_npc.GetElement<IInteractionPlayerManager>(true).Interact(l_washing, new RaycastHit()));
            Assert.False(l_washing.CanBeSelected);
            // The NPC's wash is ended here by calling FinishInteraction directly, and that alone
            // has to free the spot for the player.
            l_washing.Washing.FinishInteraction();

            Assert.True(l_washing.CanBeSelected);
            Assert.True(l_host.PlayerInteraction.Interact(l_washing, new RaycastHit()));
        }

        [Fact]
        public void Prompts_FillTheirOwnKindOfInteractableOnly()
        {
            SurvivalHost l_host = TestScene.Started();
            IInteractableObjectManager l_bed = l_host.Bed.GetElement<IRestInteractableManager>(true);
            IInteractableObjectManager l_washing = l_host.WashingSpot.GetElement<IWashingInteractableManager>(true);
            (IInteractionSubcontroller Subcontroller, IInteractableObjectManager Own, IInteractableObjectManager Other, string[] Texts)[] l_cases =
            {
                (new RestUISubcontroller(), l_bed, l_washing, new[] { "Bed", "E", "Rest" }),
                (new WashUISubcontroller(), l_washing, l_bed, new[] { "Washing Spot", "E", "Wash" })
            };

            // Each prompt subcontroller is paired with its own kind of interactable, the other
            // kind, and the three texts it should show.
            foreach (var l_case in l_cases)
            {
                UiElement l_element = new UiElement();
                l_case.Subcontroller.Initialize(l_element, l_host.Scene);
                string[] Texts() => new[] { "Object Name", "Input Text", "Action Text" }.Select(x => l_element.GetReference<TextMeshProUGUI>(x).text).ToArray();

                // Set up for the other kind, all three texts stay null or empty; for its own kind,
                // the subcontroller fills in the name, key and action.
                l_case.Subcontroller.Setup(l_case.Other, new RaycastHit());
                Assert.All(Texts(), x => Assert.True(string.IsNullOrEmpty(x)));
                l_case.Subcontroller.Setup(l_case.Own, new RaycastHit());
                Assert.Equal(l_case.Texts, Texts());
            }
        }
    }
}
