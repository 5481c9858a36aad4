// Working replacement for the game's time of the day (ElleLia.VF.DateTime).
namespace ElleLia.VF.DateTime.Logic
{
    public class GameTime
    {
        public int Hour { get; internal set; }
        public int Minute { get; internal set; }
    }
}
