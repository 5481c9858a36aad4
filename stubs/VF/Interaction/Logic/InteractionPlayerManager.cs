// Working replacement for the game's player interaction manager (ElleLia.VF.Interaction).
using System;
using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Interaction.Data;
using ElleLia.VF.Notification.Logic;
using UnityEngine;

namespace ElleLia.VF.Interaction.Logic
{
    public class InteractionPlayerManager : LogicManager<IObjectContainer>, IInteractionObjectManager, IInteractionPlayerManager
    {
        private readonly List<(InteractionDefinitionSO Definition, InteractionBlockerData Data)> _blockers = new();

        public event Action<IInteractableObjectManager, RaycastHit> OnStartInteraction;
        public event Action<IInteractableObjectManager, RaycastHit> OnFinishInteraction;

        public InteractionPlayerManager(IObjectContainer p_container) : base(p_container)
        {
        }

        public void BlockInteractions(InteractionDefinitionSO[] p_definitions, InteractionBlockerData p_blocker)
        {
            foreach (InteractionDefinitionSO l_definition in p_definitions ?? Array.Empty<InteractionDefinitionSO>())
            {
                if (l_definition != null)
                {
                    _blockers.Add((l_definition, p_blocker));
                }
            }
        }

        public void UnlockInteractions(InteractionDefinitionSO[] p_definitions, object p_blocker)
        {
            InteractionDefinitionSO[] l_definitions = p_definitions ?? Array.Empty<InteractionDefinitionSO>();
            _blockers.RemoveAll(p_entry => Array.IndexOf(l_definitions, p_entry.Definition) >= 0 && Equals(p_entry.Data?.Blocker, p_blocker));
        }

        public bool IsBlocked(InteractionDefinitionSO p_definition) => p_definition != null && _blockers.Exists(p_entry => p_entry.Definition == p_definition);

        public bool Interact(IInteractableObjectManager p_target, RaycastHit p_hit)
        {
            if (IsBlocked(p_target.InteractionDefinition))
            {
                PrintBlocker(_blockers.Find(p_entry => p_entry.Definition == p_target.InteractionDefinition).Data);
                return false;
            }

            if (!p_target.CanBeSelected || !p_target.TryCreateInteraction(this, p_hit, out Interaction l_interaction))
            {
                return false;
            }

            p_target.AssignToInteraction();
            l_interaction.OnFinishInteraction += () => OnFinishInteraction?.Invoke(p_target, p_hit);
            OnStartInteraction?.Invoke(p_target, p_hit);
            l_interaction.StartInteraction();
            return true;
        }

        private void PrintBlocker(InteractionBlockerData p_blocker)
        {
            if (p_blocker?.Notification != null && !p_blocker.Notification.IsEmpty)
            {
                Container.Scene?.GetElement<INotificationSceneManager>()
                    ?.Print(new NonRepeatingNotification(p_blocker.Notification.GetLocalizedString(), p_blocker.NotificationIcon));
            }
        }
    }
}
