// Working replacement for the game's non-repeating notification (ElleLia.VF.Notification).
using UnityEngine;

namespace ElleLia.VF.Notification.Logic;

public class NonRepeatingNotification(string p_text, Sprite p_icon)
{
    public string Text { get; } = p_text;
    public Sprite Icon { get; } = p_icon;
}
