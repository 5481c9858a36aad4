// Working replacement for the framework's inspector reference to an exhaustible statistic (ElleLia.Core).
using System;

namespace ElleLia.Core.Statistics.Data
{
    [Serializable]
    public class InspectorExhaustibleStatisticReference
    {
        public ulong ReferenceID;
    }
}
