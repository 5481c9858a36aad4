// Working replacement for the framework's presentation manager base (ElleLia.Core).
using ElleLia.Core.Architecture.Data;

namespace ElleLia.Core.Architecture.Presentation
{
    public abstract class PresentationManager<TContainer, TLogic> : IContainerElement<TContainer> where TContainer : IContainer
    {
        protected PresentationManager(TContainer p_container)
        {
            Container = p_container;
            p_container.AddElement(this);
        }

        public TContainer Container { get; }

        // Looked up when used: the logic manager joins the same container.
        protected TLogic LogicManager => Container.GetElement<TLogic>(true);
    }
}
