// Stand-in for Unity: the component classes that the project's scripts use, written from their
// calls. Not Unity's code; Engine.cs sends the messages.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Component : Object {
        // Engine bookkeeping: Awake has run; OnEnable was the last of OnEnable/OnDisable; Start has run.
        internal bool awoken;
        internal bool live;
        internal bool started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public override string name {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() {
            return gameObject.GetComponentInChildren<T>();
        }
    }

    public class Behaviour : Component {
        bool _enabled = true;

        public bool enabled {
            get => _enabled;
            set {
                _enabled = value;
                Engine.Sync(gameObject);
            }
        }
    }

    public class MonoBehaviour : Behaviour {
        /// <summary>
        /// Runs the routine to its first yield now; a WaitForSeconds resumes it after that much game time.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) {
            Engine.Step(this, routine);
        }
    }

    public class Transform : Component {
        Transform _parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);

        public Transform parent {
            get => _parent;
            set {
                _parent?.children.Remove(this);
                _parent = value;
                _parent?.children.Add(this);
                Engine.Sync(gameObject);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) {
            return children[index];
        }

        /// <summary>
        /// The local y axis turned by rotation.
        /// </summary>
        public Vector3 up => new Vector3(2 * (rotation.x * rotation.y - rotation.w * rotation.z),
            1 - 2 * (rotation.x * rotation.x + rotation.z * rotation.z),
            2 * (rotation.y * rotation.z + rotation.w * rotation.x));
    }

    public class Sprite : Object {
    }

    public class SpriteRenderer : Component {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public bool flipX;
    }

    public class TextMesh : Component {
        public string text;
    }

    public class Animator : Behaviour {
    }

    public class Camera : Behaviour {
        /// <summary>
        /// An enabled camera on an active object tagged MainCamera.
        /// </summary>
        public static Camera main => FindObjectsOfType(typeof(Camera)).OfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");
    }

    public class Collider2D : Behaviour {
    }

    public class Collision2D {
        public GameObject gameObject;
    }

    public class Rigidbody2D : Component {
        public Vector2 velocity;

        /// <summary>
        /// A force on a body of mass 1 over one fixed step.
        /// </summary>
        public void AddForce(Vector2 force) {
            velocity = velocity + force * Engine.FixedStep;
        }
    }
}
