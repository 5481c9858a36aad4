// Working replacement for the framework's effect parameters interface (ElleLia.Core).
namespace ElleLia.Core.Effects.Data
{
    public interface IEffectParameters
    {
        IEffectParameters Copy();
    }
}
