// Stand-in for Unity's Camera (engine, plain stand-in): the host sets Camera.main.
namespace UnityEngine
{
    public class Camera : Component
    {
        public Camera(GameObject p_gameObject) : base(p_gameObject)
        {
        }

        public static Camera main { get; set; }
    }
}
