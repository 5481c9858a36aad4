// Stand-in for Unity's Time (engine, plain stand-in): advanced by HostLoop.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }

        public static float deltaTime { get; private set; }

        public static float unscaledTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        internal static void Advance(float p_deltaTime)
        {
            unscaledDeltaTime = p_deltaTime;
            unscaledTime += p_deltaTime;
            // deltaTime always equals the unscaled step here; Unity scales it by timeScale.
            deltaTime = p_deltaTime;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = 0f;
            deltaTime = 0f;
            unscaledTime = 0f;
            unscaledDeltaTime = 0f;
        }
    }
}
