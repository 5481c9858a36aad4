// Working replacement for the framework's exhaustible statistic definition asset (ElleLia.Core).
using ElleLia.Core.Architecture.Data;
using UnityEngine;

namespace ElleLia.Core.Statistics.Data
{
    public class ExhaustibleStatisticDefinitionSO : ScriptableObject
    {
        [SerializeField] private UintID _elementId;
        [SerializeField] private string _statName;
        public UintID ElementID => _elementId;
        public string StatName => _statName;
    }
}
