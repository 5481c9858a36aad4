// Working replacement for the framework's logic manager base (ElleLia.Core).
using ElleLia.Core.Architecture.Data;

namespace ElleLia.Core.Architecture.Logic
{
    public abstract class LogicManager<T> : ILogicManager<T> where T : IContainer
    {
        protected LogicManager(T p_container)
        {
            Container = p_container;
            p_container.AddElement(this);
        }

        public T Container { get; }
    }
}
