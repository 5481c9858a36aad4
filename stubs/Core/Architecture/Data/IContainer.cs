// Working replacement for the framework's container interface (ElleLia.Core).
namespace ElleLia.Core.Architecture.Data
{
    public interface IContainer
    {
        T GetElement<T>(bool p_required = false);
        void AddElement(object p_element);
    }
}
