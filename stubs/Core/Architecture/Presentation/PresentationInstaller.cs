// Working replacement for the framework's presentation installer (ElleLia.Core).
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.Core.Architecture.Presentation
{
    public abstract class PresentationInstaller<T> : ObjectContainerInstaller where T : ObjectContainerInstaller
    {
        public override void Install() { }
    }
}
