// Working replacement for the framework's object container installer (ElleLia.Core).
using ElleLia.Core.Architecture.Data;

namespace ElleLia.Core.Architecture.Logic
{
    public abstract class ObjectContainerInstaller
    {
        public IObjectContainer Container { get; set; }
        public abstract void Install();
    }
}
