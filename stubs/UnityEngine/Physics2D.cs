// Plain stand-in for the Unity engine, written from this project's calls: 2D bodies and colliders.
// No forces and no blocking; every collider is a box centred on its object (see Engine.Physics).

namespace UnityEngine
{
    public enum RigidbodyType2D
    {
        Dynamic,
        Kinematic,
        Static
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public RigidbodyType2D bodyType;
        bool moving;
        Vector2 target;

        public Vector2 position
        {
            get { return transform.position; }
        }

        // Puts the body there at the next physics step.
        public void MovePosition(Vector2 position)
        {
            moving = true;
            target = position;
        }

        internal void Step()
        {
            if (moving)
                transform.position = target;
            else
                transform.position = position + velocity * Time.fixedDeltaTime;
            moving = false;
        }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;

        // The body on this object or on the nearest parent that has one.
        internal Rigidbody2D Body()
        {
            Rigidbody2D body = null;
            for (Transform t = transform; t != null && body == null; t = t.parent)
                body = t.gameObject.GetComponent<Rigidbody2D>();
            return body;
        }

        internal bool Overlaps(Collider2D other)
        {
            Vector2 a = transform.position;
            Vector2 b = other.transform.position;
            return Mathf.Abs(a.x - b.x) * 2 < size.x + other.size.x && Mathf.Abs(a.y - b.y) * 2 < size.y + other.size.y;
        }
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class PolygonCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }
}
