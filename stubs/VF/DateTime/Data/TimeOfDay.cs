// Working replacement for the game's times of day (ElleLia.VF.DateTime).
namespace ElleLia.VF.DateTime.Data
{
    public enum TimeOfDay
    {
        Morning,
        Afternoon,
        Evening,
        Night
    }
}
