// Stand-in for Unity: the player loop (messages, coroutines, plain physics, scene loads) and the
// static services the project's scripts call. Not Unity's code. Engine is what the console host
// and the tests use to drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine {
    public static class Engine {
        /// <summary>
        /// Game seconds per frame: each frame is one fixed step.
        /// </summary>
        public const float FixedStep = 0.02f;

        internal static List<GameObject> objects = new List<GameObject>();
        internal static int frame;
        internal static string pending;
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static List<Routine> routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        class Routine {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float due;
        }

        /// <summary>
        /// The name of the active scene.
        /// </summary>
        public static string Scene { get; private set; } = "";

        /// <summary>
        /// Leaves every object (their enabled components get OnDisable) and starts an empty scene.
        /// </summary>
        public static void Reset(string scene) {
            Unload(true);
            objects.Clear();
            routines.Clear();
            contacts.Clear();
            held.Clear();
            frame = 0;
            pending = null;
            InputField.focused = null;
            Scene = scene;
        }

        /// <summary>
        /// A root object kept out of the scene, to be copied with Object.Instantiate.
        /// </summary>
        public static GameObject Prefab(string name) {
            return new GameObject(name) { loose = true };
        }

        public static void Hold(KeyCode key, bool down) {
            if (down) {
                held.Add(key);
            } else {
                held.Remove(key);
            }
        }

        /// <summary>
        /// Types the text into the focused input field.
        /// </summary>
        public static void Type(string text) {
            if (InputField.focused != null) {
                InputField.focused.text += text;
            }
        }

        public static void Frame() {
            Routine[] waiting = routines.ToArray();
            Pass(null);
            Pass("FixedUpdate");
            Physics();
            Pass("Update");
            foreach (Routine routine in waiting) {
                if (routine.due <= Time.time && routine.owner.gameObject.activeInHierarchy) {
                    routines.Remove(routine);
                    Step(routine.owner, routine.body);
                }
            }
            Pass("LateUpdate");
            if (pending != null) {
                Unload(false);
                Scene = pending;
                pending = null;
            }
            frame++;
        }

        internal static IEnumerable<Component> Live() {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToArray();
        }

        internal static void Step(MonoBehaviour owner, IEnumerator body) {
            if (body.MoveNext()) {
                float wait = body.Current is WaitForSeconds w ? w.seconds : 0;
                routines.Add(new Routine { owner = owner, body = body, due = Time.time + wait });
            }
        }

        /// <summary>
        /// Brings the components of g and its children up to date with their active and enabled
        /// state: Awake when first active, then OnEnable or OnDisable on a change.
        /// </summary>
        internal static void Sync(GameObject g) {
            bool active = g.activeInHierarchy;
            foreach (Component c in g.components.ToArray()) {
                if (active && !c.awoken) {
                    c.awoken = true;
                    Send(c, "Awake");
                }
                bool live = active && (!(c is Behaviour b) || b.enabled);
                if (live != c.live) {
                    c.live = live;
                    Send(c, live ? "OnEnable" : "OnDisable");
                }
            }
            foreach (Transform child in g.transform.children.ToArray()) {
                Sync(child.gameObject);
            }
        }

        /// <summary>
        /// Calls the named method, public or private, on a MonoBehaviour; an exception is written to
        /// standard error and the frame goes on.
        /// </summary>
        static void Send(Component c, string message, params object[] args) {
            if (!(c is MonoBehaviour)) {
                return;
            }
            Type type = c.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method)) {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType) {
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, args.Select(a => a.GetType()).ToArray(), null);
                }
                methods[(type, message)] = method;
            }
            try {
                method?.Invoke(c, args);
            } catch (TargetInvocationException e) {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        // With no message, only Start runs where it is due.
        static void Pass(string message) {
            foreach (MonoBehaviour m in Live().OfType<MonoBehaviour>()) {
                if (!m.live) {
                    continue;
                }
                if (!m.started) {
                    m.started = true;
                    Send(m, "Start");
                }
                if (message != null) {
                    Send(m, message);
                }
            }
        }

        static void Physics() {
            foreach (Rigidbody2D body in Live().OfType<Rigidbody2D>()) {
                body.transform.position = body.transform.position + (Vector3)(body.velocity * FixedStep);
            }
            Collider2D[] colliders = Live().OfType<Collider2D>().Where(c => c.enabled).ToArray();
            HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++) {
                for (int j = i + 1; j < colliders.Length; j++) {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    if (((Vector2)(a.transform.position - b.transform.position)).magnitude > 1) {
                        continue;
                    }
                    touching.Add((a, b));
                    if (contacts.Contains((a, b))) {
                        continue;
                    }
                    foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToArray()) {
                        Send(m, "OnTriggerEnter2D", b);
                    }
                    foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToArray()) {
                        Send(m, "OnTriggerEnter2D", a);
                    }
                }
            }
            contacts = touching;
        }

        // Every root not kept (or, with all, every root) leaves the scene.
        static void Unload(bool all) {
            foreach (GameObject g in objects.ToArray()) {
                if (g.transform.parent == null && (all || !g.kept)) {
                    g.loose = true;
                    Sync(g);
                }
            }
            objects.RemoveAll(g => {
                Transform root = g.transform;
                while (root.parent != null) {
                    root = root.parent;
                }
                return root.gameObject.loose;
            });
        }
    }

    public static class Time {
        /// <summary>
        /// Game seconds since the scene started.
        /// </summary>
        public static float time => Engine.frame * Engine.FixedStep;
    }

    public enum KeyCode {
        Return = 13,
        Space = 32
    }

    public static class Input {
        public static bool GetKey(KeyCode key) {
            return Engine.held.Contains(key);
        }
    }

    public static class Random {
        static System.Random random = new System.Random();

        /// <summary>
        /// From min up to, but not including, max.
        /// </summary>
        public static int Range(int min, int max) {
            return random.Next(min, max);
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }

        public static void LogWarningFormat(string format, params object[] args) {
            Console.WriteLine(format, args);
        }
    }

    public static class Resources {
        /// <summary>
        /// One asset per file in Resources/path beside the program, in file-name order, named after the file.
        /// </summary>
        public static T[] LoadAll<T>(string path) where T : Object, new() {
            return Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", path))
                .OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => new T { name = Path.GetFileNameWithoutExtension(f) })
                .ToArray();
        }
    }

    public class WaitForSeconds {
        internal float seconds;

        public WaitForSeconds(float seconds) {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute {
        public HeaderAttribute(string header) {
        }
    }
}
