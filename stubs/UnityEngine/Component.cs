// Stands in for Unity's Component, Behaviour, MonoBehaviour and Transform.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        internal bool alive => gameObject.components.Contains(this) && Engine.objects.Contains(gameObject);

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }

        internal Component CopyTo(GameObject copy)
        {
            var component = (Component)MemberwiseClone();
            component.gameObject = copy;
            if (component is MonoBehaviour behaviour)
            {
                behaviour.awoken = behaviour.started = false;
            }
            return component;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
    }

    // A 2D transform: the position, the turn about z in degrees, and the parent.
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        /// <summary>
        /// A child's position is its own and does not follow when the parent moves, unlike Unity,
        /// where children move with their parent.
        /// </summary>
        public Transform parent;

        public void Translate(float x, float y, float z)
        {
            float angle = eulerAngles.z * MathF.PI / 180f;
            position.x += x * MathF.Cos(angle) - y * MathF.Sin(angle);
            position.y += x * MathF.Sin(angle) + y * MathF.Cos(angle);
            position.z += z;
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles.z = (eulerAngles.z + eulers.z) % 360f;
            if (eulerAngles.z < 0)
            {
                eulerAngles.z += 360f;
            }
        }
    }
}
