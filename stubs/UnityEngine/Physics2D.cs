// Stand-in for Unity's 2D physics (UnityEngine): rigidbodies, colliders, joints and the overlap queries.
// No real solver: a fixed step adds gravity, moves bodies by their velocity and sets a falling dynamic body
// down on top of a solid collider that it reaches from above. Contacts are delivered by the host (Host.TriggerEnter ...).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public float mass = 1;
        public float angularDrag = 0.05f;
        [SerializeField] RigidbodyType2D type = RigidbodyType2D.Dynamic;

        public RigidbodyType2D bodyType { get => type; set => type = value; }
        public bool isKinematic
        {
            get => type == RigidbodyType2D.Kinematic;
            set => type = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic;
        }
        public Vector2 position { get => transform.position; set => transform.position = value; }

        /// <summary>Force adds over one fixed step, an impulse at once; both divided by the mass.</summary>
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            float scale = mode == ForceMode2D.Impulse ? 1 : Time.fixedDeltaTime;
            velocity += force * (scale / mass);
        }
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        public Rigidbody2D attachedRigidbody => GetComponent<Rigidbody2D>();
        internal Vector2 Center => (Vector2)transform.position + offset;
        internal abstract Vector2 HalfSize { get; }
        internal Vector2 Min => Center - HalfSize;
        internal Vector2 Max => Center + HalfSize;

        /// <summary>Does this collider reach a circle?</summary>
        internal virtual bool Touches(Vector2 point, float radius)
        {
            Vector2 near = new Vector2(Mathf.Clamp(point.x, Min.x, Max.x), Mathf.Clamp(point.y, Min.y, Max.y));
            return (near - point).magnitude <= radius;
        }
        /// <summary>Does this collider reach an axis-aligned box?</summary>
        internal virtual bool Touches(Vector2 min, Vector2 max)
            => Min.x <= max.x && Max.x >= min.x && Min.y <= max.y && Max.y >= min.y;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override Vector2 HalfSize => size * 0.5f;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override Vector2 HalfSize => new Vector2(radius, radius);
        internal override bool Touches(Vector2 point, float r) => (Center - point).magnitude <= radius + r;
        internal override bool Touches(Vector2 min, Vector2 max)
        {
            Vector2 near = new Vector2(Mathf.Clamp(Center.x, min.x, max.x), Mathf.Clamp(Center.y, min.y, max.y));
            return (near - Center).magnitude <= radius;
        }
    }

    public class Collision2D
    {
        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        public Collision2D(Collider2D collider) { this.collider = collider; }
    }

    public class DistanceJoint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);

        static IEnumerable<Collider2D> Candidates(int layerMask)
            => Engine.All<Collider2D>().Where(c => c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0);

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask = -1)
            => Candidates(layerMask).FirstOrDefault(c => c.Touches(point, radius));
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask = -1)
            => Candidates(layerMask).Where(c => c.Touches(point, radius)).ToArray();
        public static Collider2D OverlapBox(Vector2 point, Vector2 size, float angle, int layerMask = -1)
            => Candidates(layerMask).FirstOrDefault(c => c.Touches(point - size * 0.5f, point + size * 0.5f));

        /// <summary>One fixed step of the plain integration.</summary>
        internal static void Step(float dt)
        {
            var solids = Engine.All<Collider2D>().Where(c => c.enabled && !c.isTrigger).ToList();
            foreach (Rigidbody2D rb in Engine.All<Rigidbody2D>())
            {
                if (rb.bodyType == RigidbodyType2D.Static) continue;
                if (rb.bodyType == RigidbodyType2D.Dynamic) rb.velocity += gravity * (rb.gravityScale * dt);
                Collider2D own = rb.GetComponents<Collider2D>().FirstOrDefault(c => c.enabled && !c.isTrigger);
                float bottom = own != null ? own.Min.y : 0;
                rb.transform.position = rb.transform.position + (Vector3)(rb.velocity * dt);
                if (own == null || rb.bodyType != RigidbodyType2D.Dynamic || rb.velocity.y > 0) continue;
                foreach (Collider2D ground in solids)
                {
                    Rigidbody2D other = ground.attachedRigidbody;
                    if (ground.gameObject == rb.gameObject || (other != null && other.bodyType == RigidbodyType2D.Dynamic)) continue;
                    if (!own.Touches(ground.Min, ground.Max) || bottom < ground.Max.y - 1e-3f) continue;
                    rb.transform.position = rb.transform.position + new Vector3(0, ground.Max.y - own.Min.y);
                    rb.velocity = new Vector2(rb.velocity.x, 0);
                }
            }
        }
    }
}
