// Working replacement for the framework's effect definition asset (ElleLia.Core).
using System;
using UnityEngine;

namespace ElleLia.Core.Effects.Data
{
    public abstract class EffectDefinitionSO : ScriptableObject, IEffectDefinition
    {
        public abstract Type ParametersType { get; }
    }
}
