// Working replacement for the game's day (ElleLia.VF.DateTime).
namespace ElleLia.VF.DateTime.Logic
{
    public class Day
    {
        public Day() => TimeOfDayConfig = new TimeOfDayConfig(Time);

        public GameTime Time { get; } = new();
        public TimeOfDayConfig TimeOfDayConfig { get; }
    }
}
