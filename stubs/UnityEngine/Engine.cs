// Plain stand-in for the Unity engine, written from this project's calls: the host's side (scenes,
// the frame loop, the physics step, copies of prefabs), input, quitting, scene loading and a
// straight-line navigation agent. It draws nothing and plays no sound.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static List<GameObject> objects = new List<GameObject>();          //the running scene, in creation order
        internal static List<Component> components = new List<Component>();
        internal static List<GameObject> destroying = new List<GameObject>();
        internal static string loading;
        public static bool quit;
        public static int frame;

        static Dictionary<(Collider2D, Collider2D), bool> touching = new Dictionary<(Collider2D, Collider2D), bool>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Every object of the running scene goes and the named scene is built anew.
        public static void Load(string name)
        {
            foreach (GameObject g in objects)
                g.inScene = false;
            objects.Clear();
            components.Clear();
            destroying.Clear();
            touching.Clear();
            scenes[name]();
        }

        // Keeps an object built only to be copied out of the running scene.
        public static GameObject Prefab(GameObject root)
        {
            TakeOut(root);
            Sweep();
            return root;
        }

        // One fixed step of 0.02 s.
        public static void Step()
        {
            frame++;
            Time.time = frame * Time.fixedDeltaTime;
            Pass("FixedUpdate");
            Physics();
            Pass("Update");
            for (int i = 0; i < components.Count; i++)
                if (components[i] is AI.NavMeshAgent agent && Live(agent) && agent.enabled)
                    agent.Move();
            Pass("LateUpdate");
            foreach (GameObject g in destroying)
            {
                TakeOut(g);
                if (g.transform.parent != null)
                    g.transform.parent.children.Remove(g.transform);
            }
            destroying.Clear();
            Sweep();
            if (loading != null)
            {
                string name = loading;
                loading = null;
                Load(name);
            }
            Input.last = new HashSet<string>(Input.held);
        }

        static bool Live(Component c)
        {
            return c.gameObject.inScene && c.gameObject.activeInHierarchy;
        }

        static void TakeOut(GameObject g)
        {
            g.inScene = false;
            foreach (Transform child in g.transform.children)
                TakeOut(child.gameObject);
        }

        static void Sweep()
        {
            objects.RemoveAll(g => !g.inScene);
            components.RemoveAll(c => !c.gameObject.inScene);
        }

        // Behaviours switched on during the pass get their turn when they come later in the list.
        static void Pass(string message)
        {
            for (int i = 0; i < components.Count; i++)
                if (components[i] is MonoBehaviour behaviour)
                    Send(behaviour, message, null);
        }

        // A script's message is its own method of that name; Start runs once before the first.
        static void Send(MonoBehaviour behaviour, string message, object argument)
        {
            if (!behaviour.enabled || !Live(behaviour))
                return;
            if (!behaviour.started)
            {
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
            Call(behaviour, message, argument);
        }

        static void Call(MonoBehaviour behaviour, string message, object argument)
        {
            Type type = behaviour.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(type, message)] = method;
            }
            if (method != null)
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, argument == null ? null : new object[] { argument }, null);
        }

        static void SendAll(GameObject g, string message, object argument)
        {
            foreach (Component c in g.components.ToArray())
                if (c is MonoBehaviour behaviour)
                    Send(behaviour, message, argument);
        }

        // Bodies move, then every pair of boxes that starts or stops overlapping is told.
        static void Physics()
        {
            List<Collider2D> colliders = new List<Collider2D>();
            List<Rigidbody2D> bodies = new List<Rigidbody2D>();
            foreach (Component c in components)
            {
                if (c is Rigidbody2D body && body.bodyType != RigidbodyType2D.Static && Live(body))
                    body.Step();
                if (c is Collider2D collider && collider.enabled && Live(collider))
                {
                    colliders.Add(collider);
                    bodies.Add(collider.Body());
                }
            }
            Dictionary<(Collider2D, Collider2D), bool> now = new Dictionary<(Collider2D, Collider2D), bool>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    if ((bodies[i] != null || bodies[j] != null) && bodies[i] != bodies[j] && a.Overlaps(b))
                        now[(a, b)] = a.isTrigger || b.isTrigger;
                }
            foreach (var pair in now)
            {
                if (touching.ContainsKey(pair.Key))
                    continue;
                Collider2D a = pair.Key.Item1;
                Collider2D b = pair.Key.Item2;
                if (pair.Value)
                {
                    SendAll(a.gameObject, "OnTriggerEnter2D", b);
                    SendAll(b.gameObject, "OnTriggerEnter2D", a);
                }
                else
                {
                    SendAll(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                    SendAll(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                }
            }
            foreach (var pair in touching)
                if (pair.Value && !now.ContainsKey(pair.Key))
                {
                    SendAll(pair.Key.Item1.gameObject, "OnTriggerExit2D", pair.Key.Item2);
                    SendAll(pair.Key.Item2.gameObject, "OnTriggerExit2D", pair.Key.Item1);
                }
            touching = now;
        }

        // Copies the object, its children and their components' fields; references into the copied
        // hierarchy point at the copy's own objects, others stay.
        internal static GameObject Copy(GameObject original)
        {
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(original, null, map);
            foreach (object o in map.Values)
                if (o is Component c)
                    for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            object value = field.GetValue(c);
                            if (value != null && !(c is Transform) && map.ContainsKey(value))
                                field.SetValue(c, map[value]);
                        }
            return copy;
        }

        static GameObject CopyTree(GameObject original, Transform parent, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.activeSelf = original.activeSelf;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.rotation = original.transform.rotation;
            if (parent != null)
            {
                copy.transform.parent = parent;
                parent.children.Add(copy.transform);
            }
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component c in original.components)
                if (!(c is Transform))
                {
                    Component made = c.Copy();
                    copy.Add(made);
                    map[c] = made;
                }
            foreach (Transform child in original.transform.children)
                CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }
    }

    public enum KeyCode
    {
        Space,
        W,
        A,
        S,
        D
    }

    // Holds the keys and buttons that the host says are held this frame.
    public static class Input
    {
        public static HashSet<string> held = new HashSet<string>();
        internal static HashSet<string> last = new HashSet<string>();

        public static bool GetButton(string buttonName)
        {
            return held.Contains(buttonName);
        }

        // Only on the first frame the key is held after a frame without it.
        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key.ToString()) && !last.Contains(key.ToString());
        }

        // The default axes: Horizontal is D minus A, Vertical is W minus S.
        public static float GetAxis(string axisName)
        {
            string plus = axisName == "Horizontal" ? "D" : "W";
            string minus = axisName == "Horizontal" ? "A" : "S";
            return (held.Contains(plus) ? 1f : 0f) - (held.Contains(minus) ? 1f : 0f);
        }
    }

    public static class Application
    {
        // The host stops at the end of this frame.
        public static void Quit()
        {
            Engine.quit = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // At the end of the frame the running scene goes and the named one is built anew.
        public static void LoadScene(string sceneName)
        {
            Engine.loading = sceneName;
        }
    }
}

namespace UnityEngine.AI
{
    // No navigation mesh: the agent walks a straight line to its destination.
    public class NavMeshAgent : Behaviour
    {
        public float speed;
        public bool updateRotation = true;
        public bool updateUpAxis = true;
        public bool isStopped;
        bool hasPath;
        Vector3 destination;

        public void SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
        }

        internal void Move()
        {
            if (hasPath && !isStopped)
                transform.position = Vector2.MoveTowards(transform.position, destination, speed * Time.deltaTime);
        }
    }
}

// Imported by two scripts, which call nothing in it.
namespace UnityEngine.UI
{
}
