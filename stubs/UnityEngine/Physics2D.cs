// Stands in for Unity's 2D colliders: boxes centred on their object, that may be triggers; nothing is pushed apart.
using System;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);

        internal bool Overlaps(BoxCollider2D other)
        {
            // Offset and scale are ignored here, unlike Unity.
            Vector3 a = transform.position, b = other.transform.position;
            return MathF.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && MathF.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }
}
