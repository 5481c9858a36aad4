// Working replacement for the framework's effects save registers (ElleLia.Core).
using System;
using ElleLia.Core.Save.Data;
using UnityEngine;

namespace ElleLia.Core.Effects.Data
{
    [Serializable]
    public class EffectsSaveRegisters
    {
        [SerializeField] private TypesRegistersData<ICondition> _conditionRegisters = new();
        public TypesRegistersData<ICondition> ConditionRegisters => _conditionRegisters;
    }
}
