// Stands in for the Unity engine's 2D physics: colliders, rigid bodies, gravity, landing, trigger contacts and the tap raycast.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        internal Vector2 Centre
        {
            get
            {
                Vector3 scale = transform.localScale;
                return new Vector2(transform.position.x + offset.x * scale.x, transform.position.y + offset.y * scale.y);
            }
        }

        /// <summary>Half the width and height of the shape in the world.</summary>
        internal abstract Vector2 HalfSize { get; }

        internal virtual bool IsCircle { get { return false; } }

        internal Vector2 SpriteSize()
        {
            SpriteRenderer renderer = GetComponent<SpriteRenderer>();
            if (renderer == null || renderer.sprite == null)
            {
                return new Vector2(1, 1);
            }
            return renderer.sprite.bounds.size;
        }
    }

    /// <summary>An axis-aligned box; fitted to the object's sprite when added.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size;

        internal override void Attached() { size = SpriteSize(); }

        internal override Vector2 HalfSize
        {
            get { return new Vector2(Math.Abs(size.x * transform.localScale.x) / 2, Math.Abs(size.y * transform.localScale.y) / 2); }
        }
    }

    /// <summary>A circle; fitted to the object's sprite when added, scaled by the larger of the two scales.</summary>
    public class CircleCollider2D : Collider2D
    {
        public float radius;

        internal override void Attached()
        {
            Vector2 spriteSize = SpriteSize();
            radius = Math.Max(spriteSize.x, spriteSize.y) / 2;
        }

        internal float WorldRadius
        {
            get { return radius * Math.Max(Math.Abs(transform.localScale.x), Math.Abs(transform.localScale.y)); }
        }

        internal override Vector2 HalfSize { get { return new Vector2(WorldRadius, WorldRadius); } }

        internal override bool IsCircle { get { return true; } }
    }

    /// <summary>Moves its object by its velocity; a body that is not kinematic also falls with gravity.</summary>
    public class Rigidbody2D : Component
    {
        public bool isKinematic;
        public float gravityScale = 1;
        public Vector2 velocity;

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        const float Touch = 1e-4f;

        public static Vector2 gravity = new Vector2(0, -9.81f);

        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>With a zero direction: the enabled collider under the point nearest the camera (lowest z).</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            // The direction is ignored, so the only colliders hit are those that contain the
            // origin. Unity casts along a non-zero direction and can hit colliders further along
            // the ray.
            RaycastHit2D hit = new RaycastHit2D();
            foreach (Collider2D collider in Engine.Colliders())
            {
                if (collider.enabled && Contains(collider, origin)
                    && (hit.collider == null || collider.transform.position.z < hit.collider.transform.position.z))
                {
                    hit.collider = collider;
                }
            }
            return hit;
        }

        internal static void Forget()
        {
            touching = new HashSet<(Collider2D, Collider2D)>();
        }

        /// <summary>One physics step: move the bodies, land them on solid ground, then send trigger enter and exit.</summary>
        internal static void Step(float deltaTime)
        {
            List<Collider2D> colliders = Engine.Colliders();
            foreach (Rigidbody2D body in Engine.Bodies())
            {
                if (!body.isKinematic)
                {
                    body.velocity = body.velocity + gravity * body.gravityScale * deltaTime;
                }
                body.position = body.position + body.velocity * deltaTime;
                if (!body.isKinematic)
                {
                    Land(body, colliders);
                }
            }

            List<Collider2D> active = colliders.FindAll(collider => collider.enabled);
            bool[] moves = active.ConvertAll(collider => collider.GetComponent<Rigidbody2D>() != null).ToArray();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            List<(Collider2D, Collider2D)> entered = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < active.Count; i++)
            {
                Collider2D a = active[i];
                for (int j = i + 1; j < active.Count; j++)
                {
                    Collider2D b = active[j];
                    if (!(moves[i] || moves[j]) || !(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject || !Overlap(a, b, Touch))
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (!touching.Contains((a, b)))
                    {
                        entered.Add((a, b));
                    }
                }
            }
            List<(Collider2D, Collider2D)> left = new List<(Collider2D, Collider2D)>();
            foreach ((Collider2D, Collider2D) pair in touching)
            {
                if (!now.Contains(pair))
                {
                    left.Add(pair);
                }
            }
            touching = now;
            // Only enter and exit messages are sent here. Unity also sends OnTriggerStay2D on each
            // step while a pair stays in contact.
            foreach ((Collider2D a, Collider2D b) in entered)
            {
                Engine.Send(a.gameObject, "OnTriggerEnter2D", b);
                Engine.Send(b.gameObject, "OnTriggerEnter2D", a);
            }
            foreach ((Collider2D a, Collider2D b) in left)
            {
                Engine.Send(a.gameObject, "OnTriggerExit2D", b);
                Engine.Send(b.gameObject, "OnTriggerExit2D", a);
            }
        }

        /// <summary>Puts a body's solid collider back on the surface of a solid collider that has no body, and stops its motion into it.</summary>
        static void Land(Rigidbody2D body, List<Collider2D> colliders)
        {
            foreach (Collider2D own in body.GetComponents<Collider2D>())
            {
                if (!own.enabled || own.isTrigger)
                {
                    continue;
                }
                foreach (Collider2D ground in colliders)
                {
                    // A body lands only on colliders that have no Rigidbody2D, and no
                    // OnCollisionEnter2D is sent. So two solid bodies pass through each other
                    // here, whereas in Unity dynamic bodies collide and get collision messages.
                    if (!ground.enabled || ground.isTrigger || ground.GetComponent<Rigidbody2D>() != null || !Overlap(own, ground, 0))
                    {
                        continue;
                    }
                    Vector2 gap = own.Centre - ground.Centre;
                    Vector2 reach = own.HalfSize + ground.HalfSize;
                    float pushX = reach.x - Math.Abs(gap.x);
                    float pushY = reach.y - Math.Abs(gap.y);
                    Vector2 normal = pushY <= pushX ? new Vector2(0, gap.y >= 0 ? 1 : -1) : new Vector2(gap.x >= 0 ? 1 : -1, 0);
                    body.position = body.position + normal * Math.Min(pushX, pushY);
                    float into = body.velocity.x * normal.x + body.velocity.y * normal.y;
                    if (into < 0)
                    {
                        body.velocity = body.velocity - normal * into;
                    }
                }
            }
        }

        static bool Contains(Collider2D collider, Vector2 point)
        {
            Vector2 gap = point - collider.Centre;
            if (collider.IsCircle)
            {
                return gap.magnitude <= ((CircleCollider2D)collider).WorldRadius;
            }
            return Math.Abs(gap.x) <= collider.HalfSize.x && Math.Abs(gap.y) <= collider.HalfSize.y;
        }

        /// <summary>Whether the two shapes overlap; within the margin, touching counts.</summary>
        static bool Overlap(Collider2D a, Collider2D b, float margin)
        {
            if (a.IsCircle && b.IsCircle)
            {
                return (a.Centre - b.Centre).magnitude < ((CircleCollider2D)a).WorldRadius + ((CircleCollider2D)b).WorldRadius + margin;
            }
            if (a.IsCircle || b.IsCircle)
            {
                CircleCollider2D circle = (CircleCollider2D)(a.IsCircle ? a : b);
                Collider2D box = a.IsCircle ? b : a;
                Vector2 centre = circle.Centre, boxCentre = box.Centre, half = box.HalfSize;
                Vector2 closest = new Vector2(Math.Clamp(centre.x, boxCentre.x - half.x, boxCentre.x + half.x),
                    Math.Clamp(centre.y, boxCentre.y - half.y, boxCentre.y + half.y));
                return (centre - closest).magnitude < circle.WorldRadius + margin;
            }
            Vector2 gap = a.Centre - b.Centre;
            Vector2 both = a.HalfSize + b.HalfSize;
            return Math.Abs(gap.x) < both.x + margin && Math.Abs(gap.y) < both.y + margin;
        }
    }
}
