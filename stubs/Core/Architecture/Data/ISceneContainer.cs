// Working replacement for the framework's scene container interface (ElleLia.Core).
namespace ElleLia.Core.Architecture.Data
{
    public interface ISceneContainer : IContainer
    {
        IProjectContainer Project { get; }
    }
}
