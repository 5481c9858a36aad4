// Working replacement for the game's date-time settings (ElleLia.VF.DateTime).
namespace ElleLia.VF.DateTime.Logic;

public class DateTimeConfig(DayConfig p_dayConfig)
{
    public DayConfig DayConfig { get; } = p_dayConfig;
}
