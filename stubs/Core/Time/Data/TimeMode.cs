// Working replacement for the framework's time modes (ElleLia.Core).
namespace ElleLia.Core.Time.Data
{
    public enum TimeMode
    {
        Normal,
        Fast,
        Paused
    }
}
