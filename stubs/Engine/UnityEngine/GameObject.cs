// Stand-in for Unity's GameObject (engine, plain stand-in).
namespace UnityEngine
{
    public class GameObject : Object
    {
        public GameObject(string p_name = "GameObject")
        {
            name = p_name;
            transform = new Transform(this);
        }

        /// <summary>
        /// Unlike Unity, accepts undefined tags without throwing.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public Transform transform { get; }

        public bool CompareTag(string p_tag)
        {
            return tag == p_tag;
        }
    }
}
