// Stand-in for the Unity engine (UnityEngine): Camera (screen/viewport/world mapping, nothing rendered) and Physics raycasts against BoxColliders.
using System;

namespace UnityEngine
{
    /// <summary>A camera looking along its transform's +Z; maps screen and viewport points to the world and back.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public bool orthographic;
        public float orthographicSize = 5f;

        /// <summary>Width / height: Screen.width / Screen.height.</summary>
        public float aspect
        {
            get { return Screen.height == 0 ? 1f : (float)Screen.width / Screen.height; }
        }

        /// <summary>The first enabled, active camera tagged "MainCamera", else the first enabled, active camera.</summary>
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (Camera c in (Camera[])FindObjectsOfType(typeof(Camera)))
                {
                    if (!c.enabled) continue;
                    if (c.tag == "MainCamera") return c;
                    if ((object)first == null) first = c;
                }
                return first;
            }
        }

        // Half extents of the view at distance 1 (perspective) or in world units (orthographic).
        float HalfHeight { get { return orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }

        /// <summary>Viewport (0..1, z = distance along the view) to the camera's local space.</summary>
        Vector3 ViewportToLocal(Vector3 v)
        {
            float h = HalfHeight, w = h * aspect, scale = orthographic ? 1f : v.z;
            return new Vector3((2f * v.x - 1f) * w * scale, (2f * v.y - 1f) * h * scale, v.z);
        }

        Vector3 LocalToWorld(Vector3 local) { return transform.position + transform.rotation * local; }

        public Vector3 ViewportToWorldPoint(Vector3 viewport) { return LocalToWorld(ViewportToLocal(viewport)); }

        static Vector3 ScreenToViewport(Vector3 s) { return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }

        public Vector3 WorldToViewportPoint(Vector3 world)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (world - transform.position);
            float h = HalfHeight, w = h * aspect, depth = orthographic ? 1f : local.z;
            if (depth == 0f) depth = 1e-6f;
            return new Vector3((local.x / (w * depth) + 1f) * 0.5f, (local.y / (h * depth) + 1f) * 0.5f, local.z);
        }

        /// <summary>Pixels from the bottom-left corner; z is the distance along the view.</summary>
        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            Vector3 v = WorldToViewportPoint(world);
            return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
        }

        /// <summary>A ray from the near plane through the screen point (pixels, z ignored).</summary>
        public Ray ScreenPointToRay(Vector3 screen)
        {
            Vector3 v = ScreenToViewport(screen);
            Vector3 near = ViewportToLocal(new Vector3(v.x, v.y, nearClipPlane));
            Vector3 dir = orthographic ? Vector3.forward : near;
            return new Ray(LocalToWorld(near), transform.rotation * dir);
        }
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int mask) { return new LayerMask { value = mask }; }
    }

    public class Collider : Component
    {
        public bool enabled = true;

        /// <summary>Distance along the ray to this collider, or a negative number for a miss.</summary>
        internal virtual float Intersect(Ray ray, float maxDistance) { return -1f; }
    }

    /// <summary>A box in the transform's space (position, rotation, lossy scale).</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        internal override float Intersect(Ray ray, float maxDistance)
        {
            // In the box's local space the ray stays straight, and its parameter is still the world distance.
            Vector3 o = transform.InverseTransformPoint(ray.origin) - center;
            Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - center - o;
            float tMin = 0f, tMax = maxDistance;
            for (int axis = 0; axis < 3; axis++)
            {
                float oa = axis == 0 ? o.x : axis == 1 ? o.y : o.z;
                float da = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
                float half = 0.5f * Math.Abs(axis == 0 ? size.x : axis == 1 ? size.y : size.z);
                if (Math.Abs(da) < 1e-9f) { if (oa < -half || oa > half) return -1f; continue; }
                float t1 = (-half - oa) / da, t2 = (half - oa) / da;
                if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                tMin = Math.Max(tMin, t1);
                tMax = Math.Min(tMax, t2);
                if (tMin > tMax) return -1f;
            }
            bool startsInside = Math.Abs(o.x) < 0.5f * Math.Abs(size.x) && Math.Abs(o.y) < 0.5f * Math.Abs(size.y) && Math.Abs(o.z) < 0.5f * Math.Abs(size.z);
            return startsInside ? -1f : tMin;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
        public Transform transform { get { return (object)collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        /// <summary>The nearest enabled collider on an active GameObject whose layer is in the mask.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float best = float.PositiveInfinity;
            foreach (Collider c in (Collider[])Object.FindObjectsOfType(typeof(Collider)))
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float t = c.Intersect(ray, maxDistance);
                if (t < 0f || t >= best) continue;
                best = t;
                hitInfo.collider = c;
                hitInfo.point = ray.GetPoint(t);
            }
            return (object)hitInfo.collider != null;
        }
    }
}
