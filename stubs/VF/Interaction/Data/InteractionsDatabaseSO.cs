// Working replacement for the game's interactions database asset (ElleLia.VF.Interaction).
using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using UnityEngine;

namespace ElleLia.VF.Interaction.Data
{
    public class InteractionsDatabaseSO : ScriptableObject
    {
        [SerializeField] private List<InteractionDefinitionSO> _definitions = new();

        public void Add(InteractionDefinitionSO p_definition) => _definitions.Add(p_definition);

        public InteractionDefinitionSO GetElementByID(UintID p_id, bool p_required = false)
        {
            InteractionDefinitionSO l_definition = _definitions.Find(p_definition => p_definition != null && p_definition.ElementID == p_id);
            if (l_definition == null && p_required)
            {
                Debug.LogError($"Interaction definition {p_id} not found in {name}");
            }

            return l_definition;
        }
    }
}
