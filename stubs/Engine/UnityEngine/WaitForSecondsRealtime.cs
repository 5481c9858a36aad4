// Stand-in for Unity's WaitForSecondsRealtime (engine, plain stand-in): a wait in unscaled time.
namespace UnityEngine
{
    public class WaitForSecondsRealtime
    {
        public WaitForSecondsRealtime(float p_seconds)
        {
            Seconds = p_seconds;
        }

        public float Seconds { get; }
    }
}
