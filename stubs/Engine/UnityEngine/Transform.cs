// Stand-in for Unity's Transform (engine, plain stand-in): only the sibling order.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private readonly List<Transform> _children = new List<Transform>();
        private bool _movedLast;

        public Transform(GameObject p_gameObject) : base(p_gameObject)
        {
        }

        public Transform parent { get; private set; }

        public int SiblingIndex => parent == null ? 0 : parent._children.IndexOf(this);

        // Under a parent: whether it is the last child; at the root: whether SetAsLastSibling was called.
        public bool IsLastSibling => parent == null ? _movedLast : parent._children[^1] == this;

        public void SetParent(Transform p_parent)
        {
            parent?._children.Remove(this);
            parent = p_parent;
            parent?._children.Add(this);
        }

        public void SetAsLastSibling()
        {
            _movedLast = true;
            SetParent(parent);
        }
    }
}
