// Working replacement for the framework's effect-with-parameters inspector entry (ElleLia.Core).
using System;
using UnityEngine;

namespace ElleLia.Core.Effects.Data
{
    [Serializable]
    public class EffectWithParameters
    {
        [SerializeField] private EffectDefinitionSO _definition;
        [SerializeField] private ICondition[] _conditions;
        [SerializeField] private IEffectParameters _parameters;
        public EffectDefinitionSO Definition => _definition;
        public ICondition[] Conditions => _conditions;
        public IEffectParameters Parameters => _parameters;
    }
}
