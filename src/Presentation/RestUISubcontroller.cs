/*
 * Fills the interaction prompt for rest interactables with the object's name, the input binding
 * and the action text. Initialize resolves the scene services, loads the interaction definition by
 * its fixed ID from the project's interactions database, and looks up three text fields on the UI
 * element by name; Setup must follow it, since it uses all of these.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.UI.Data;
using ElleLia.Core.UI.Logic;
using ElleLia.VF.Interaction.Data;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.Interaction.Presentation;
using ElleLia.VF.Survival.Logic;
using ElleLia.VF.UI.Presentation;
using TMPro;
using UnityEngine;

namespace ElleLia.VF.Survival.Presentation
{
    public class RestUISubcontroller : IInteractionSubcontroller
    {
        private IInteractionSceneManager _interactionSceneManager;
        private TextMeshProUGUI _objName;
        private TextMeshProUGUI _inputText;
        private TextMeshProUGUI _actionText;
        private InteractionDefinitionSO _interactionDefinition;

        public uint InteractionUIPanelIndex => 0;
        public uint InteractionDefinitionID => 458765;

        private HUDPanelController _hud;

        public void Initialize(UiElement p_uiElement, ISceneContainer p_container)
        {
            IUiSceneManager uiSceneManager = p_container.GetElement<IUiSceneManager>(true);
            _hud = uiSceneManager.GetPanel<HUDPanelController>("");

            InteractionsDatabaseSO interactionsDatabase = p_container.Project.Databases.GetElement<InteractionsDatabaseSO>(true);
            _interactionDefinition = interactionsDatabase.GetElementByID(InteractionDefinitionID, true);

            _interactionSceneManager = p_container.GetElement<IInteractionSceneManager>(true);

            // These names must match the references defined on the UI element.
            _objName = p_uiElement.GetReference<TextMeshProUGUI>("Object Name");
            _inputText = p_uiElement.GetReference<TextMeshProUGUI>("Input Text");
            _actionText = p_uiElement.GetReference<TextMeshProUGUI>("Action Text");
        }

        public void Setup(IInteractableObjectManager p_interactable, RaycastHit p_raycastHit)
        {
            // Any interactable that is not a rest manager is ignored, leaving the texts from the
            // previous setup in place.
            if (p_interactable is not IRestInteractableManager rest)
            {
                return;
            }

            _objName.text = rest.InteractableName;
            _inputText.text = _interactionSceneManager.GetInputBindingString(_interactionDefinition.Input);
            // The action text is always the definition's first entry, index 0.
            _actionText.text = _interactionDefinition.GetInteractionText(0);
        }

        /// <summary>
        /// Nothing to tear down: no handlers or state are held beyond the cached references.
        /// </summary>
        public void Disable()
        {
        }
    }
}
