// Working replacement for the framework's per-frame tick lifecycle interface (ElleLia.Core).
namespace ElleLia.Core.Architecture.Data
{
    public interface ITickElement
    {
        void TickElement();
    }
}
