/*
 * Presentation side of a rest interactable: once enabled, it opens the rest panel whenever its
 * logic manager raises OnPlayerRest. The panel controller is looked up in InitializeElement, which
 * must run before the first rest event.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Presentation;
using ElleLia.Core.UI.Logic;
using ElleLia.VF.Survival.Logic;
using System;

namespace ElleLia.VF.Survival.Presentation
{
    public partial class RestInteractablePresManager : PresentationManager<IObjectContainer, RestInteractableManager>, IRestInteractablePresManager
    {
        public RestInteractablePresManager(IObjectContainer p_container) : base(p_container) { }

        public void InitializeElement()
        {
            IUiSceneManager uiSceneManager = Container.Scene.GetElement<IUiSceneManager>(true);
            _restUiController = uiSceneManager.GetPanel<RestUIController>("");
        }

        public void EnableElement()
        {
            LogicManager.OnPlayerRest += OpenRestPanel;
        }

        public void DisableElement()
        {
            LogicManager.OnPlayerRest -= OpenRestPanel;
        }

        private void OpenRestPanel()
        {
            // A rest event with no resting interaction set is treated as an error and throws
            // rather than opening an empty panel.
            if (LogicManager.Resting == null)
            {
                throw new NullReferenceException("Looting interaction is null!");
            }

            // Rests by anyone other than the player are ignored.
            if (!LogicManager.Resting.IsPlayer)
            {
                return;
            }

            _restUiController.OpenRestPanel(LogicManager.Resting);
        }
    }
}
