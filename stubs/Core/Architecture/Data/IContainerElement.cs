// Working replacement for the framework's container element marker (ElleLia.Core).
namespace ElleLia.Core.Architecture.Data
{
    public interface IContainerElement { }
}
