// Working replacement for the game's date-time scene manager (ElleLia.VF.DateTime): a clock of 30-day months.
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.DateTime.Data;

namespace ElleLia.VF.DateTime.Logic
{
    public class DateTimeSceneManager : LogicManager<ISceneContainer>, IDateTimeSceneManager
    {
        private const int DAYS_IN_MONTH = 30;

        public DateTimeSceneManager(ISceneContainer p_container, Month p_month, WeekDay p_weekDay, int p_dayOfMonth,
            int p_hour, int p_minute, float p_realtimeSecToGameplaySec) : base(p_container)
        {
            Calendar.MonthConfig.Type = p_month;
            Calendar.Date.WeekDay = p_weekDay;
            Calendar.Date.DayOfMonth = p_dayOfMonth;
            Day.Time.Hour = p_hour;
            Day.Time.Minute = p_minute;
            Config = new DateTimeConfig(new DayConfig(p_realtimeSecToGameplaySec));
        }

        public Calendar Calendar { get; } = new();
        public Day Day { get; } = new();
        public DateTimeConfig Config { get; }

        public void TimeLapse(int p_days, int p_hours, int p_minutes)
        {
            int l_minutes = Day.Time.Minute + p_minutes;
            int l_hours = Day.Time.Hour + p_hours + l_minutes / 60;
            int l_days = p_days + l_hours / 24;
            Day.Time.Minute = l_minutes % 60;
            Day.Time.Hour = l_hours % 24;

            for (int l_i = 0; l_i < l_days; l_i++)
            {
                Calendar.Date.WeekDay = Calendar.Date.WeekDay.Next();
                Calendar.Date.DayOfMonth++;
                if (Calendar.Date.DayOfMonth > DAYS_IN_MONTH)
                {
                    Calendar.Date.DayOfMonth = 1;
                    Calendar.MonthConfig.Type = (Month)(((int)Calendar.MonthConfig.Type + 1) % 12);
                }
            }
        }
    }
}
