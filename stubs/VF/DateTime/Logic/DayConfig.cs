// Working replacement for the game's day length settings (ElleLia.VF.DateTime).
namespace ElleLia.VF.DateTime.Logic;

public class DayConfig(float p_realtimeSecToGameplaySec)
{
    public float RealtimeSecToGameplaySec { get; } = p_realtimeSecToGameplaySec;
}
