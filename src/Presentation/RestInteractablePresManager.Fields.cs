/*
 * Gives the partial class a private reference to its RestUIController.
 */
namespace ElleLia.VF.Survival.Presentation
{
    public partial class RestInteractablePresManager
    {
        private RestUIController _restUiController;
    }
}
