// Working replacement for the framework's UI input layout (ElleLia.Core).
namespace ElleLia.Core.Input.Logic
{
    public class UiInputLayout
    {
        public InputAction Submit { get; } = new InputAction();
        public InputAction Cancel { get; } = new InputAction();
    }
}
