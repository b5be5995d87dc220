// Stand-in for Unity's physics (not Unity's code, and no simulation): box colliders for raycasts,
// and bodies that keep what they are given.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
        // A box of this size centred on its object.
        public Vector3 size = Vector3.one;

        internal bool Hit(Ray ray, out float distance)
        {
            float near = 0, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float offset = ray.origin[i] - transform.position[i], direction = ray.direction[i], half = size[i] / 2;
                if (direction == 0)
                {
                    if (Math.Abs(offset) > half) far = -1;
                    continue;
                }
                float t1 = (-half - offset) / direction, t2 = (half - offset) / direction;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }

    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
        public bool isKinematic;
        // What was added, kept for the host to see; nothing moves.
        public Vector3 force, torque;
        public void AddForce(Vector3 added) => force += added;
        public void AddTorque(Vector3 added) => torque += added;
    }

    public static class Physics
    {
        // The nearest enabled collider of an active object whose layer is in the mask.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = -1)
        {
            hitInfo = default;
            float nearest = maxDistance;
            foreach (GameObject g in GameObject.all)
            {
                if (!g.activeInHierarchy || (layerMask & 1 << g.layer) == 0) continue;
                foreach (Collider c in g.components.OfType<Collider>())
                    if (c.enabled && c.Hit(ray, out float distance) && distance <= nearest)
                    {
                        nearest = distance;
                        hitInfo.collider = c;
                    }
            }
            return hitInfo.collider != null;
        }
    }
}
