/*
 * Performs the base presentation install for the washing interactable, then constructs its
 * presentation manager on the same container.
 */
using ElleLia.Core.Architecture.Presentation;
using ElleLia.VF.Survival.Logic;

namespace ElleLia.VF.Survival.Presentation
{
    public class WashingInteractablePresInstaller : PresentationInstaller<WashingInteractableInstaller>
    {
        public override void Install()
        {
            base.Install();
            new WashingInteractablePresManager(Container);
        }
    }
}
