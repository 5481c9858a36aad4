// Stand-in for Unity's Component (engine, plain stand-in).
namespace UnityEngine
{
    public class Component : Object
    {
        /// <summary>
        /// Unity makes components through AddComponent; here they are made with new around a
        /// GameObject.
        /// </summary>
        public Component(GameObject p_gameObject)
        {
            gameObject = p_gameObject;
            name = p_gameObject?.name;
        }

        public GameObject gameObject { get; }

        public Transform transform => gameObject?.transform;
    }
}
