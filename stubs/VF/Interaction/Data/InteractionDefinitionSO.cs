// Working replacement for the game's interaction definition asset (ElleLia.VF.Interaction).
using ElleLia.Core.Architecture.Data;
using UnityEngine;
using UnityEngine.Localization;

namespace ElleLia.VF.Interaction.Data
{
    public class InteractionDefinitionSO : ScriptableObject
    {
        [SerializeField] private UintID _elementId;
        [SerializeField] private string _input;
        [SerializeField] private LocalizedString[] _interactionTexts;

        public UintID ElementID => _elementId;
        public string Input => _input;

        public string GetInteractionText(int p_index) => p_index >= 0 && p_index < (_interactionTexts?.Length ?? 0)
            ? _interactionTexts[p_index]?.GetLocalizedString() ?? string.Empty
            : string.Empty;
    }
}
