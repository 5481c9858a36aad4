// Working replacement for the game's time of day settings (ElleLia.VF.DateTime).
using ElleLia.VF.DateTime.Data;

namespace ElleLia.VF.DateTime.Logic
{
    public class TimeOfDayConfig
    {
        private readonly GameTime _time;

        public TimeOfDayConfig(GameTime p_time) => _time = p_time;

        public TimeOfDay TimeOfDay => _time.Hour switch
        {
            >= 6 and <= 11 => TimeOfDay.Morning,
            >= 12 and <= 17 => TimeOfDay.Afternoon,
            >= 18 and <= 21 => TimeOfDay.Evening,
            _ => TimeOfDay.Night
        };
    }
}
