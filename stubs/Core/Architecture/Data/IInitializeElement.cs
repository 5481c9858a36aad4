// Working replacement for the framework's initialization lifecycle interface (ElleLia.Core).
namespace ElleLia.Core.Architecture.Data
{
    public interface IInitializeElement
    {
        void InitializeElement();
    }
}
