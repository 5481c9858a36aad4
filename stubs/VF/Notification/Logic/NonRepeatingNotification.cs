// Working replacement for the game's non-repeating notification (ElleLia.VF.Notification).
using UnityEngine;

namespace ElleLia.VF.Notification.Logic
{
    public class NonRepeatingNotification
    {
        public string Text { get; }
        public Sprite Icon { get; }

        public NonRepeatingNotification(string p_text, Sprite p_icon)
        {
            Text = p_text;
            Icon = p_icon;
        }
    }
}
