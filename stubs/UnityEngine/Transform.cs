// Stand-in for the Unity engine (UnityEngine): Transform – the parent/child hierarchy with local and world position, rotation and scale.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; } = Vector3.zero;
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
        public int childCount { get { return children.Count; } }
        /// <summary>
        /// An index out of range throws the list's ArgumentOutOfRangeException, while Unity throws
        /// its own exception for a transform child out of bounds.
        /// </summary>
        public Transform GetChild(int index) { return children[index]; }

        /// <summary>Reparents; with worldPositionStays the world pose is kept (as Unity's `parent =`). Activation messages follow.</summary>
        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            if (ReferenceEquals(newParent, parentTransform)) return;
            for (Transform t = newParent; (object)t != null; t = t.parentTransform)
                if (ReferenceEquals(t, this)) { Debug.LogError("SetParent: a transform cannot be its own ancestor."); return; }
            Vector3 wp = position, ws = lossyScale;
            Quaternion wr = rotation;
            if ((object)parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if ((object)newParent != null) newParent.children.Add(this);
            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                Vector3 ps = (object)newParent == null ? Vector3.one : newParent.lossyScale;
                localScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            EngineLoop.RefreshTree(gameObject);
        }

        internal void DetachFromParent()
        {
            if ((object)parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = null;
        }

        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        public Vector3 position
        {
            get { return (object)parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = (object)parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return (object)parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = (object)parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        /// <summary>World scale, ignoring the skew that rotated non-uniform parents would give.</summary>
        public Vector3 lossyScale
        {
            get { return (object)parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 inParent = localRotation * Vector3.Scale(localScale, p) + localPosition;
            return (object)parentTransform == null ? inParent : parentTransform.TransformPoint(inParent);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = (object)parentTransform == null ? p : parentTransform.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(localRotation) * (inParent - localPosition);
            return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
        }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(localPosition, localRotation, localScale);
                return (object)parentTransform == null ? local : parentTransform.localToWorldMatrix * local;
            }
        }

        /// <summary>
        /// worldUp must be passed here; Unity's LookAt also has overloads that default worldUp to
        /// Vector3.up and overloads that take a target Transform.
        /// </summary>
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude < 1e-12f) return;
            rotation = Quaternion.LookRotation(dir, worldUp);
        }
    }
}
