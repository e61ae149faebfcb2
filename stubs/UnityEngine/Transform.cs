// Stand-in for UnityEngine.Transform: a GameObject's place in the hierarchy and in the world.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform _parent;

        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>The position relative to the parent's.</summary>
        public Vector3 localPosition
        {
            get { return _parent == null ? position : position - _parent.position; }
            set { position = _parent == null ? value : _parent.position + value; }
        }

        /// <summary>The rotation relative to the parent's.</summary>
        public Quaternion localRotation
        {
            get { return _parent == null ? rotation : Quaternion.Inverse(_parent.rotation) * rotation; }
            set { rotation = _parent == null ? value : _parent.rotation * value; }
        }

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        public Transform root
        {
            get { return _parent == null ? this : _parent.root; }
        }

        public void SetParent(Transform newParent)
        {
            if (_parent != null)
            {
                _parent.children.Remove(this);
            }
            _parent = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
        }

        internal void CopyFrom(Transform other)
        {
            position = other.position;
            rotation = other.rotation;
            localScale = other.localScale;
        }
    }
}
