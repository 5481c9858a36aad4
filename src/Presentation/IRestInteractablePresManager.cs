/*
 * Adds nothing beyond the inherited initialize, enable and disable lifecycle steps.
 */
using ElleLia.Core.Architecture.Data;

namespace ElleLia.VF.Survival.Presentation
{
    public interface IRestInteractablePresManager : IInitializeElement, ISwitchableElement
    {
    }
}
