// Working replacement for the game's date-time scene contract (ElleLia.VF.DateTime).
namespace ElleLia.VF.DateTime.Logic
{
    public interface IDateTimeSceneManager
    {
        Calendar Calendar { get; }
        Day Day { get; }
        DateTimeConfig Config { get; }
        void TimeLapse(int p_days, int p_hours, int p_minutes);
    }
}
