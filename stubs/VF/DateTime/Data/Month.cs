// Working replacement for the game's calendar months (ElleLia.VF.DateTime).
namespace ElleLia.VF.DateTime.Data
{
    public enum Month
    {
        January,
        February,
        March,
        April,
        May,
        June,
        July,
        August,
        September,
        October,
        November,
        December
    }
}
