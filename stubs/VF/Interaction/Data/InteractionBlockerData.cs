// Working replacement for the game's interaction blocker data (ElleLia.VF.Interaction).
using UnityEngine;
using UnityEngine.Localization;

namespace ElleLia.VF.Interaction.Data
{
    public class InteractionBlockerData
    {
        public object Blocker { get; set; }
        public LocalizedString Notification { get; set; }
        public Sprite NotificationIcon { get; set; }
    }
}
