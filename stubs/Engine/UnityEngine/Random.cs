// Stand-in for Unity's Random (engine, plain stand-in): seedable, over System.Random.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random _random = new System.Random();

        public static void InitState(int p_seed)
        {
            _random = new System.Random(p_seed);
        }

        // p_max is exclusive; an empty range gives p_min.
        public static int Range(int p_min, int p_max)
        {
            return p_max <= p_min ? p_min : _random.Next(p_min, p_max);
        }
    }
}
