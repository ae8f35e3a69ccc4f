// Stand-in of Unity's physics, not the real engine: bodies move by forces, gravity and velocity in
// fixed steps, and box colliders report when they start to meet.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }
    public enum RigidbodyConstraints2D { None = 0, FreezePosition = 3 }
    public enum ForceMode2D { Force }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        public RigidbodyType2D bodyType;
        public RigidbodyConstraints2D constraints;
        public bool isKinematic
        {
            get { return bodyType == RigidbodyType2D.Kinematic; }
            set { bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }
        }
        internal Vector2 force;

        public void AddForce(Vector2 f) { force += f; }
        public void AddForce(Vector2 f, ForceMode2D mode) { force += f; }
        public void AddForceAtPosition(Vector2 f, Vector2 position) { force += f; }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        internal Vector3 velocity;

        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            Vector3 away = transform.position - (explosionPosition - new Vector3(0f, upwardsModifier, 0f));
            float distance = away.magnitude;
            if (distance > explosionRadius || distance == 0f) return;
            velocity += away * (1f / distance) * explosionForce * (1f - distance / explosionRadius) * Engine.step;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal bool Meets(BoxCollider2D other)
        {
            Vector3 d = transform.position - other.transform.position;
            float w = (size.x * transform.localScale.x + other.size.x * other.transform.localScale.x) / 2f;
            float h = (size.y * transform.localScale.y + other.size.y * other.transform.localScale.y) / 2f;
            return Mathf.Abs(d.x) < w && Mathf.Abs(d.y) < h;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    internal static class Physics2D
    {
        internal static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        internal static void Step()
        {
            var before = new Dictionary<Rigidbody2D, Vector3>();
            foreach (Rigidbody2D body in Engine.Active().Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null))
            {
                // Only Dynamic bodies move here. Unity would still move a Kinematic body by its
                // velocity, but here it stays still, and any force added to a non-Dynamic body is
                // dropped.
                if (body.bodyType == RigidbodyType2D.Dynamic)
                {
                    before[body] = body.transform.position;
                    body.velocity += body.force * Engine.step + new Vector2(0f, -9.81f * body.gravityScale * Engine.step);
                    if (body.constraints != RigidbodyConstraints2D.FreezePosition)
                        body.transform.position += (Vector3)(body.velocity * Engine.step);
                }
                body.force = Vector2.zero;
            }
            foreach (Rigidbody body in Engine.Active().Select(g => g.GetComponent<Rigidbody>()).Where(b => b != null && !b.isKinematic))
                body.transform.position += body.velocity * Engine.step;

            BoxCollider2D[] boxes = Engine.Active().Select(g => g.GetComponent<BoxCollider2D>()).Where(c => c != null && c.enabled).ToArray();
            Rigidbody2D[] bodies = boxes.Select(c => c.GetComponent<Rigidbody2D>()).ToArray();
            var meeting = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            var starting = new List<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Length; i++)
            {
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    BoxCollider2D a = boxes[i], b = boxes[j];
                    if (bodies[i] == null && bodies[j] == null || !a.Meets(b)) continue;
                    meeting.Add((a, b));
                    if (!contacts.Contains((a, b))) starting.Add((a, b));
                    if (a.isTrigger || b.isTrigger) continue;
                    // Unity pushes solid colliders apart. This stub instead puts each Dynamic body
                    // of the pair back where it stood before the step and zeroes its velocity.
                    foreach (Rigidbody2D body in new[] { bodies[i], bodies[j] })
                    {
                        if (body == null || !before.ContainsKey(body)) continue;
                        body.transform.position = before[body];
                        body.velocity = Vector2.zero;
                    }
                }
            }
            contacts = meeting;
            foreach ((BoxCollider2D a, BoxCollider2D b) in starting)
            {
                Enter(a, b);
                Enter(b, a);
            }
        }

        /// <summary>
        /// Only the enter messages are sent. Unlike Unity, this stub never sends Stay or Exit
        /// callbacks.
        /// </summary>
        static void Enter(BoxCollider2D self, BoxCollider2D other)
        {
            if (self.isTrigger || other.isTrigger) Engine.Send(self.gameObject, "OnTriggerEnter2D", other);
            else Engine.Send(self.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });
        }
    }
}
