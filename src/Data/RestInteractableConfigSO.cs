/*
 * Holds a localized display name for a rest interactable as an editable asset, and resolves it for
 * the current locale each time Name is read.
 */
using ElleLia.Core.Utils.Attribute;
using UnityEngine;

namespace ElleLia.VF.Survival.Data
{
    [CreateAssetMenu(menuName = "Configs/Interaction/Survival/Rest Interactable Config")]
    public class RestInteractableConfigSO : ScriptableObject
    {
        [SerializeField] 
        private UnityEngine.Localization.LocalizedString _name;

        public string Name => _name.GetLocalizedString();
    }
}
