// Working replacement for the game's calendar (ElleLia.VF.DateTime).
namespace ElleLia.VF.DateTime.Logic
{
    public class Calendar
    {
        public CalendarDate Date { get; } = new();
        public MonthConfig MonthConfig { get; } = new();
    }
}
