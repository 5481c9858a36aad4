// Stand-in for Unity's Vector2Int (engine, plain stand-in).
using System;

namespace UnityEngine
{
    [Serializable]
    public struct Vector2Int
    {
        public int x;
        public int y;

        public Vector2Int(int p_x, int p_y)
        {
            x = p_x;
            y = p_y;
        }

        public static Vector2Int zero => new Vector2Int(0, 0);
    }
}
