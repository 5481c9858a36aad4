// Working replacement for the framework's typed container element (ElleLia.Core).
namespace ElleLia.Core.Architecture.Data
{
    public interface IContainerElement<T> : IContainerElement
    {
        T Container { get; }
    }
}
