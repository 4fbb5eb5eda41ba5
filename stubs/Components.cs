// Plain stand-in of the Unity engine for this project: box colliders and raycasts, a top-down
// orthographic camera, the nav agent, and components that only hold what is set on them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public abstract class Collider : Component
    {
        public bool isTrigger;

        internal abstract Vector3 extents { get; }

        internal bool Overlaps(Collider other)
        {
            Vector3 d = transform.position - other.transform.position, e = extents + other.extents;
            return Math.Abs(d.x) < e.x && Math.Abs(d.y) < e.y && Math.Abs(d.z) < e.z;
        }

        /// <summary>
        /// Where the ray first meets the axis-aligned box, within maxDistance.
        /// </summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            float near = 0, far = maxDistance;
            Vector3 min = transform.position - extents, max = transform.position + extents;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i], d = ray.direction[i];
                if (Math.Abs(d) < 1e-6f)
                {
                    if (o < min[i] || o > max[i]) return false;
                    continue;
                }
                float t1 = (min[i] - o) / d, t2 = (max[i] - o) / d;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return false;
            }
            hitInfo = new RaycastHit { point = ray.origin + ray.direction * near, distance = near };
            return true;
        }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal override Vector3 extents => size * 0.5f;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest active collider the ray meets, triggers included.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            bool any = false;
            foreach (var c in Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()))
            {
                if (!c.Raycast(ray, out var hit, any ? hitInfo.distance : float.PositiveInfinity)) continue;
                hitInfo = hit;
                any = true;
            }
            return any;
        }
    }

    /// <summary>
    /// Looks straight down over a 1920x1080 screen: screen x is world x, screen y is world z.
    /// </summary>
    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main =>
            Engine.objects.Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        float unitsPerPixel => orthographicSize / 540;

        public Ray ScreenPointToRay(Vector3 pos)
        {
            Vector3 p = transform.position;
            return new Ray(new Vector3(p.x + (pos.x - 960) * unitsPerPixel, p.y, p.z + (pos.y - 540) * unitsPerPixel), new Vector3(0, -1, 0));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = transform.position;
            return new Vector3(960 + (position.x - p.x) / unitsPerPixel, 540 + (position.z - p.z) / unitsPerPixel, p.y - position.y);
        }
    }

    public sealed class Rigidbody : Component
    {
        public void MovePosition(Vector3 position) => transform.position = position;
    }

    public sealed class Animator : Behaviour
    {
        public float speed = 1;
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public sealed class AudioSource : Behaviour { }

    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode;
    }

    public sealed class CanvasRenderer : Component { }

    public sealed class CanvasGroup : Component
    {
        public bool blocksRaycasts = true;
    }

    public sealed class Sprite : Object { }
    public sealed class Font : Object { }
}

namespace UnityEngine.AI
{
    /// <summary>
    /// Walks its object in x and z toward the destination at speed units a second while enabled.
    /// </summary>
    public sealed class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        Vector3? destination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }

        void Update()
        {
            if (destination == null) return;
            Vector3 p = transform.position, to = new Vector3(destination.Value.x, p.y, destination.Value.z);
            float distance = (float)Math.Sqrt((to.x - p.x) * (to.x - p.x) + (to.z - p.z) * (to.z - p.z)), step = speed * Time.deltaTime;
            if (distance <= step) destination = null;
            transform.position = distance <= step ? to : p + (to - p) * (step / distance);
        }
    }
}
