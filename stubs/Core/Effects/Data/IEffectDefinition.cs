// Working replacement for the framework's effect definition interface (ElleLia.Core).
using System;

namespace ElleLia.Core.Effects.Data
{
    public interface IEffectDefinition
    {
        Type ParametersType { get; }
    }
}
