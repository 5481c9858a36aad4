/*
 * Runs the base presentation install for the rest interactable, then constructs its presentation
 * manager over the same container.
 */
using ElleLia.Core.Architecture.Presentation;
using ElleLia.VF.Survival.Logic;

namespace ElleLia.VF.Survival.Presentation
{
    public class RestInteractablePresInstaller : PresentationInstaller<RestInteractableInstaller>
    {
        public override void Install()
        {
            base.Install();
            new RestInteractablePresManager(Container);
        }
    }
}
