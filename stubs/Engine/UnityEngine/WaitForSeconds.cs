// Stand-in for Unity's WaitForSeconds (engine, plain stand-in): a wait in game time.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        public WaitForSeconds(float p_seconds)
        {
            Seconds = p_seconds;
        }

        public float Seconds { get; }
    }
}
