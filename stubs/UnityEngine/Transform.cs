// Stand-in for UnityEngine.Transform: a GameObject's place in the hierarchy and in the world.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// World values here take no account of any parent's scale: position leaves it out, and
    /// SetParent leaves localScale as it was. In Unity a parent's scale stretches the child's
    /// position, and SetParent changes localScale to keep the world scale.
    /// </summary>
    public sealed class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform _parent;

        /// <summary>The position relative to the parent's, turned with it.</summary>
        public Vector3 localPosition { get; set; }

        /// <summary>The rotation relative to the parent's.</summary>
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition; }
            set { localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position); }
        }

        public Quaternion rotation
        {
            get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
            set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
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

        /// <summary>The world position and rotation stay; the local ones follow the new parent.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            if (_parent != null)
            {
                _parent.children.Remove(this);
            }
            _parent = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
            position = worldPosition;
            rotation = worldRotation;
        }

        internal void CopyFrom(Transform other)
        {
            position = other.position;
            rotation = other.rotation;
            localScale = other.localScale;
        }
    }
}
