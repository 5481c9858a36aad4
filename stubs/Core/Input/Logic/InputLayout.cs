// Working replacement for the framework's input layouts (ElleLia.Core).
namespace ElleLia.Core.Input.Logic
{
    public enum InputLayout
    {
        Gameplay,
        UI,
        Resting
    }
}
