// Working replacement for the framework's effects database asset (ElleLia.Core).
using ElleLia.Core.Architecture.Data;
using UnityEngine;

namespace ElleLia.Core.Effects.Data
{
    public class EffectsDatabaseSO : ScriptableObject
    {
        [SerializeField] private EffectsSaveRegisters _saveRegisters = new();
        public EffectsSaveRegisters SaveRegisters => _saveRegisters;

        // Set by the databases container that holds this database.
        public DatabasesContainer Container { get; set; }
    }
}
