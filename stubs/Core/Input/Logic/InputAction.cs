// Working replacement for the framework's input action (ElleLia.Core).
using System;

namespace ElleLia.Core.Input.Logic
{
    public class InputAction
    {
        public event Action OnPerformed;
        public void Perform() => OnPerformed?.Invoke();
    }
}
