/*
 * Declares thirst as a sealed SurvivalEffect; ThirstEffectDefinitionSO names its nested Parameters
 * type.
 */
namespace ElleLia.VF.Survival
{
    using global::ElleLia.Core.Architecture.Data;
    using global::ElleLia.VF.Survival.Data;
    using global::ElleLia.Core.Effects.Data;
    using System;
    using UnityEngine;
    using Zenject;

    public sealed class ThirstEffect : SurvivalEffect
    {
        public class Data : SurvivalEffect.Data
        {
            /// <summary>
            /// All arguments go straight to the base Data; only the parameter type is narrowed.
            /// </summary>
            public Data(IObjectContainer p_container, ICondition[] p_conditions, Parameters p_parameters) : base(p_container, p_conditions, p_parameters) { }
            public Data() : base() { }

            /// <summary>
            /// Makes the base Data report Thirst's Parameters type.
            /// </summary>
            protected override System.Type GetParametersType() => typeof(Parameters);
        }

        /// <summary>
        /// An empty Serializable subtype of the base parameters.
        /// </summary>
        [Serializable]
        public class Parameters : SurvivalEffect.Parameters { }
    }
}
