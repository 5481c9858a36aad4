// Stand-in for Unity's Transform (engine, plain stand-in): only whether it was moved last among its siblings.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Transform(GameObject p_gameObject) : base(p_gameObject)
        {
        }

        public bool IsLastSibling { get; private set; }

        /// <summary>
        /// This stub only sets a flag that nothing resets, but Unity moves the transform to the end
        /// of its parent's child list.
        /// </summary>
        public void SetAsLastSibling()
        {
            IsLastSibling = true;
        }
    }
}
