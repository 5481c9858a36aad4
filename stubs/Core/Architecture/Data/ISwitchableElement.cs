// Working replacement for the framework's enable/disable lifecycle interface (ElleLia.Core).
namespace ElleLia.Core.Architecture.Data
{
    public interface ISwitchableElement
    {
        void EnableElement();
        void DisableElement();
    }
}
