// Working replacement for the game's calendar date (ElleLia.VF.DateTime).
using ElleLia.VF.DateTime.Data;

namespace ElleLia.VF.DateTime.Logic
{
    public class CalendarDate
    {
        public WeekDay WeekDay { get; internal set; }
        public int DayOfMonth { get; internal set; }
    }
}
