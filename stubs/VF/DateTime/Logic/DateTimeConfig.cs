// Working replacement for the game's date-time settings (ElleLia.VF.DateTime).
namespace ElleLia.VF.DateTime.Logic
{
    public class DateTimeConfig
    {
        public DayConfig DayConfig { get; }

        public DateTimeConfig(DayConfig p_dayConfig)
        {
            DayConfig = p_dayConfig;
        }
    }
}
