// Stand-in for the Unity engine (not the engine itself): rigid bodies, box colliders and the sphere cast.
using System;

namespace UnityEngine
{
    public enum ForceMode { VelocityChange }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezeRotation = 112,
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        bool _isKinematic;
        public bool useGravity = true;
        public float mass = 1;
        public RigidbodyConstraints constraints;

        /// <summary>A kinematic body is moved by nothing but the scripts; setting it on stops the body.</summary>
        public bool isKinematic
        {
            get { return _isKinematic; }
            set { _isKinematic = value; if (value) velocity = Vector3.zero; }
        }

        /// <summary>Only VelocityChange is used: the velocity changes by the force, whatever the mass.</summary>
        public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force; }

        /// <summary>As AddForce: this stand-in turns no body, so the position gives no torque.</summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode) { AddForce(force, mode); }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    /// <summary>An axis-aligned box of the given size, centred on the object's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest collider whose box, grown by the radius, the line from origin along direction crosses
        /// within maxDistance.
        /// </summary>
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (BoxCollider box in Engine.Colliders())
            {
                Vector3 c = box.transform.position, half = box.size * 0.5f;
                float enter = 0, exit = maxDistance;
                bool crosses = Slab(origin.x, direction.x, c.x, half.x + radius, ref enter, ref exit)
                    && Slab(origin.y, direction.y, c.y, half.y + radius, ref enter, ref exit)
                    && Slab(origin.z, direction.z, c.z, half.z + radius, ref enter, ref exit);
                if (crosses && enter < best)
                {
                    best = enter;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider is not null;
        }

        static bool Slab(float from, float dir, float centre, float half, ref float enter, ref float exit)
        {
            if (Math.Abs(dir) < 1e-6f) return Math.Abs(from - centre) <= half;
            float a = (centre - half - from) / dir, b = (centre + half - from) / dir;
            enter = Math.Max(enter, Math.Min(a, b));
            exit = Math.Min(exit, Math.Max(a, b));
            return enter <= exit;
        }

        internal static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) * 0.5f;
            return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
        }
    }
}
