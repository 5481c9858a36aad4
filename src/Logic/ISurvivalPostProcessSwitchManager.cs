/*
 * Declares a survival logic contract that adds nothing beyond the inherited dispose step.
 */
using ElleLia.Core.Architecture.Data;

namespace ElleLia.VF.Survival.Logic
{
    public interface ISurvivalPostProcessSwitchManager : IDisposeElement
    {
    }
}
