// Working replacement for the game's notification scene manager (ElleLia.VF.Notification).
using System;
using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Notification.Data;

namespace ElleLia.VF.Notification.Logic
{
    public class NotificationSceneManager : LogicManager<ISceneContainer>, INotificationSceneManager
    {
        private readonly List<VoiceNotificationType> _said = new();
        private readonly List<string> _printed = new();

        public event Func<bool> BlockVoiceNotification;

        public IReadOnlyList<VoiceNotificationType> Said => _said;
        public IReadOnlyList<string> Printed => _printed;

        public NotificationSceneManager(ISceneContainer p_container) : base(p_container)
        {
        }

        public void Say(VoiceNotificationType p_type)
        {
            if (!VoteUtils.AnyTrue(BlockVoiceNotification))
            {
                _said.Add(p_type);
            }
        }

        public void Print(NonRepeatingNotification p_notification)
        {
            if (p_notification != null && (_printed.Count == 0 || _printed[^1] != p_notification.Text))
            {
                _printed.Add(p_notification.Text);
            }
        }
    }
}
