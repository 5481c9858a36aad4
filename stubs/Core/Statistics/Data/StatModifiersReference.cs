// Working replacement for the framework's statistic modifiers reference (ElleLia.Core).
using System;
using ElleLia.Core.Architecture.Data;

namespace ElleLia.Core.Statistics.Data
{
    [Serializable]
    public class StatModifiersReference
    {
        public UintID StatID;
        public StatisticModifier[] Modifiers;
    }
}
