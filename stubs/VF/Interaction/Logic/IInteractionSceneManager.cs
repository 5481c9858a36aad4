// Working replacement for the game's interaction scene contract (ElleLia.VF.Interaction).
namespace ElleLia.VF.Interaction.Logic
{
    public interface IInteractionSceneManager
    {
        string GetInputBindingString(string p_input);
    }
}
