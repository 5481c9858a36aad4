// Working replacement for the game's interaction instigator contract (ElleLia.VF.Interaction).
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Interaction.Data;

namespace ElleLia.VF.Interaction.Logic
{
    public interface IInteractionObjectManager : ILogicManager<IObjectContainer>
    {
        void BlockInteractions(InteractionDefinitionSO[] p_definitions, InteractionBlockerData p_blocker);
        void UnlockInteractions(InteractionDefinitionSO[] p_definitions, object p_blocker);
        bool IsBlocked(InteractionDefinitionSO p_definition);
    }
}
