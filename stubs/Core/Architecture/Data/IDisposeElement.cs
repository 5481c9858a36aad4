// Working replacement for the framework's dispose lifecycle interface (ElleLia.Core).
namespace ElleLia.Core.Architecture.Data
{
    public interface IDisposeElement
    {
        void DisposeElement();
    }
}
