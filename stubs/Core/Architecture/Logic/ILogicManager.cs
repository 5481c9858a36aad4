// Working replacement for the framework's logic manager interface (ElleLia.Core).
using ElleLia.Core.Architecture.Data;

namespace ElleLia.Core.Architecture.Logic
{
    public interface ILogicManager<T> : IContainerElement<T> where T : IContainer { }
}
