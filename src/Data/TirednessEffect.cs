/*
 * Defines the tiredness survival effect as a sealed SurvivalEffect. Its nested Parameters and Data
 * classes add nothing and pass every constructor argument to the base versions.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Save.Data;
using ElleLia.Core.Save.Logic;
using ElleLia.Core.Statistics.Data;
using ElleLia.VF.Interaction.Data;
using UnityEngine;
using UnityEngine.Localization;

namespace ElleLia.VF.Survival.Data
{
    public sealed class TirednessEffect : SurvivalEffect
    {
        [Serializable]
        public new class Parameters : SurvivalEffect.Parameters
        {
        }

        public new class Data : SurvivalEffect.Data
        {
            /// <summary>
            /// The typed Parameters argument means only TirednessEffect.Parameters can be passed
            /// here at compile time.
            /// </summary>
            public Data(IObjectContainer p_container, ICondition[] p_conditions, Parameters p_parameters) : base(p_container, p_conditions, p_parameters)
            {
            }
            
            /// <summary>
            /// Takes no arguments and sets nothing, leaving every field to the base parameterless
            /// constructor.
            /// </summary>
            public Data()
            {
                
            }

            /// <summary>
            /// Returns TirednessEffect.Parameters instead of the inherited parameters type.
            /// </summary>
            protected override Type GetParametersType()
            {
                return typeof(Parameters);
            }
        }
    }
}
