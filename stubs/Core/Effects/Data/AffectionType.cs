// Working replacement for the framework's effect affection types (ElleLia.Core).
namespace ElleLia.Core.Effects.Data
{
    public enum AffectionType
    {
        Ticks,
        Time
    }
}
