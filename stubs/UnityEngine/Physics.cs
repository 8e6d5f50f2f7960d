// Stand-in for the Unity engine's 2D physics (UnityEngine): bodies that move by their velocity,
// box colliders that send trigger messages, and Linecast. There is no collision response.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Body motion and trigger detection. Unlike Unity, there is no gravity, boxes stay
    /// axis-aligned, and no OnTriggerStay2D message is ever sent.
    /// </summary>
    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        internal Vector2 force;
        public Vector2 velocity { get; set; }
        public bool isKinematic { get; set; }

        /// <summary>A force is kept for the next physics step; an impulse changes the velocity at once (mass 1).</summary>
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (mode == ForceMode2D.Impulse)
                velocity += force;
            else
                this.force += force;
        }
    }

    /// <summary>Its box is its object's position and localScale.</summary>
    public class Collider2D : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (var t = transform; t; t = t.parent)
                    if (t.GetComponent<Rigidbody2D>() is Rigidbody2D body)
                        return body;
                return null;
            }
        }
    }

    public class BoxCollider2D : Collider2D { }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform => collider ? collider.transform : null;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider;
    }

    public static class Physics2D
    {
        private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        private static List<Collider2D> Colliders() => Engine.Live<Collider2D>().Where(c => c.enabled).ToList();

        /// <summary>The collider whose box the segment reaches first from start; start inside a box counts.</summary>
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            var hit = new RaycastHit2D();
            float nearest = float.MaxValue;
            foreach (var collider in Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                float entry = Entry(collider, start, end);
                if (entry < nearest)
                {
                    nearest = entry;
                    hit.collider = collider;
                }
            }
            return hit;
        }

        private static float Entry(Collider2D collider, Vector2 start, Vector2 end)
        {
            Vector2 centre = collider.transform.position, size = collider.transform.localScale;
            float from = 0, to = 1;
            for (int axis = 0; axis < 2; axis++)
            {
                float min = centre[axis] - Math.Abs(size[axis]) / 2, max = centre[axis] + Math.Abs(size[axis]) / 2;
                float origin = start[axis], delta = end[axis] - start[axis];
                if (delta == 0)
                {
                    if (origin < min || origin > max)
                        return float.MaxValue;
                    continue;
                }
                float t1 = (min - origin) / delta, t2 = (max - origin) / delta;
                from = Math.Max(from, Math.Min(t1, t2));
                to = Math.Min(to, Math.Max(t1, t2));
                if (from > to)
                    return float.MaxValue;
            }
            return from;
        }

        private static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector2 pa = a.transform.position, pb = b.transform.position, sa = a.transform.localScale, sb = b.transform.localScale;
            return Math.Abs(pa.x - pb.x) < (Math.Abs(sa.x) + Math.Abs(sb.x)) / 2
                && Math.Abs(pa.y - pb.y) < (Math.Abs(sa.y) + Math.Abs(sb.y)) / 2;
        }

        /// <summary>Moves the bodies, then sends trigger enter and exit messages for pairs of a trigger and a body.</summary>
        internal static void Step()
        {
            foreach (var body in Engine.Live<Rigidbody2D>())
            {
                if (!body.isKinematic)
                    body.velocity += body.force * Time.deltaTime;
                body.force = Vector2.zero;
                body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
            }
            var colliders = Colliders();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Rigidbody2D bodyA = a.attachedRigidbody, bodyB = b.attachedRigidbody;
                    if ((a.isTrigger || b.isTrigger) && (bodyA || bodyB) && bodyA != bodyB && Overlap(a, b))
                        now.Add((a, b));
                }
            foreach (var pair in now.Where(p => !touching.Contains(p)).ToList())
                Send(pair, "OnTriggerEnter2D");
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList())
                Send(pair, "OnTriggerExit2D");
            touching = now;
        }

        internal static void Reset() => touching.Clear();

        private static void Send((Collider2D a, Collider2D b) pair, string message)
        {
            Engine.SendMessage(pair.a, message, pair.b);
            Engine.SendMessage(pair.b, message, pair.a);
        }
    }
}
