// Working replacement for the game's day length settings (ElleLia.VF.DateTime).
namespace ElleLia.VF.DateTime.Logic
{
    public class DayConfig
    {
        public float RealtimeSecToGameplaySec { get; }

        public DayConfig(float p_realtimeSecToGameplaySec)
        {
            RealtimeSecToGameplaySec = p_realtimeSecToGameplaySec;
        }
    }
}
