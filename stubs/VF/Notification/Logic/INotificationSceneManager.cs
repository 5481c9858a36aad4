// Working replacement for the game's notification scene contract (ElleLia.VF.Notification).
using System;
using System.Collections.Generic;
using ElleLia.VF.Notification.Data;

namespace ElleLia.VF.Notification.Logic
{
    public interface INotificationSceneManager
    {
        event Func<bool> BlockVoiceNotification;
        IReadOnlyList<VoiceNotificationType> Said { get; }
        IReadOnlyList<string> Printed { get; }
        void Say(VoiceNotificationType p_type);
        void Print(NonRepeatingNotification p_notification);
    }
}
