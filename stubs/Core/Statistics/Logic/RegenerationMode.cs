// Working replacement for the framework's regeneration modes (ElleLia.Core).
namespace ElleLia.Core.Statistics.Logic
{
    public enum RegenerationMode
    {
        Normal,
        EffectBlocked
    }
}
