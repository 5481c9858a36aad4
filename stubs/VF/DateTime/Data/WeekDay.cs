// Working replacement for the game's week days (ElleLia.VF.DateTime).
namespace ElleLia.VF.DateTime.Data
{
    public enum WeekDay
    {
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday,
        Sunday
    }
}
