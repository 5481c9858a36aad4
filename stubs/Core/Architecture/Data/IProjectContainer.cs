// Working replacement for the framework's project container interface (ElleLia.Core).
namespace ElleLia.Core.Architecture.Data
{
    public interface IProjectContainer : IContainer
    {
        IObjectContainer Player { get; }
        DatabasesContainer Databases { get; }
    }
}
