// Working replacement for the game's week day helpers (ElleLia.VF.DateTime).
namespace ElleLia.VF.DateTime.Data
{
    public static class WeekDayExtensions
    {
        public static WeekDay Next(this WeekDay p_day) => (WeekDay)(((int)p_day + 1) % 7);
    }
}
