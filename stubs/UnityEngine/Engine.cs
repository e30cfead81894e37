// Stands in for Unity's player loop: the host names the scenes, loads one and runs frames;
// each frame wakes, starts and updates the behaviours, sends the 2D contacts, then loads a scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string scene;
        internal static string sceneToLoad;
        static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        public static void Load(string name)
        {
            objects.RemoveAll(o => !o.kept);
            scene = name;
            Debug.Print("scene " + name);
            scenes[name]();
        }

        public static void Frame(params string[] held)
        {
            Time.frameCount++;
            Input.Hold(held);
            // Awake goes out at the start of the next frame, not on creation as in Unity. The
            // enabled flag is never checked, so disabled behaviours still get Update, unlike
            // Unity.
            foreach (var b in Live())
            {
                if (!b.awoken)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
            }
            foreach (var b in Live())
            {
                if (!b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (var b in Live())
            {
                Send(b, "Update");
            }
            Touch();
            if (sceneToLoad != null)
            {
                var name = sceneToLoad;
                sceneToLoad = null;
                Load(name);
            }
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (var o in objects.ToArray())
            {
                foreach (var c in o.components.ToArray())
                {
                    if (c is MonoBehaviour b && b.alive && o.activeInHierarchy)
                    {
                        yield return b;
                    }
                }
            }
        }

        /// <summary>
        /// Contacts are found after Update and need no Rigidbody2D, unlike Unity, which steps
        /// physics before Update and sends contacts only where a body is present.
        /// </summary>
        static void Touch()
        {
            var boxes = objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<BoxCollider2D>()).Where(c => c != null).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    if (boxes[i].Overlaps(boxes[j]))
                    {
                        now.Add((boxes[i], boxes[j]));
                    }
                }
            }
            foreach (var pair in now.Where(p => !contacts.Contains(p)))
            {
                Send(pair, "Enter");
            }
            foreach (var pair in contacts.Where(p => !now.Contains(p)))
            {
                Send(pair, "Exit");
            }
            contacts = now;
        }

        static void Send((BoxCollider2D a, BoxCollider2D b) pair, string phase)
        {
            bool trigger = pair.a.isTrigger || pair.b.isTrigger;
            Send(pair.a, pair.b, trigger, phase);
            Send(pair.b, pair.a, trigger, phase);
        }

        static void Send(Collider2D self, Collider2D other, bool trigger, string phase)
        {
            foreach (var c in self.gameObject.components.ToArray())
            {
                if (c is MonoBehaviour b && b.alive)
                {
                    if (trigger)
                    {
                        Send(b, "OnTrigger" + phase + "2D", other);
                    }
                    else
                    {
                        Send(b, "OnCollision" + phase + "2D", new Collision2D { gameObject = other.gameObject });
                    }
                }
            }
        }

        static void Send(MonoBehaviour b, string message, object argument = null)
        {
            var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var arguments = method?.GetParameters().Length == 1 ? new[] { argument } : null;
            method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }
}
