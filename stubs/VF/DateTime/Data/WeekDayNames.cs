// Working replacement for the game's week day names (ElleLia.VF.DateTime).
namespace ElleLia.VF.DateTime.Data
{
    public static class WeekDayNames
    {
        public static string GetName(WeekDay p_day) => p_day.ToString();
    }
}
