// Stand-in for Unity: UnityEngine.Object and GameObject, written for this project from what its
// scripts call. Not Unity's code; Engine.cs runs the messages and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public virtual string name { get; set; }

        /// <summary>
        /// Copies the object with its children and components. References inside the copied
        /// hierarchy (fields, arrays, lists) point at the copy; the copy enters the scene.
        /// </summary>
        public static GameObject Instantiate(GameObject original) {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, null, map);
            foreach (Component made in map.Values.OfType<Component>()) {
                for (Type t = made.GetType(); t != typeof(Component); t = t.BaseType) {
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                        field.SetValue(made, Remap(field.GetValue(made), map));
                    }
                }
            }
            Engine.Sync(copy);
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map) {
            GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            copy.transform.parent = parent;
            foreach (Component component in original.components.Where(c => !(c is Transform))) {
                Component made = (Component)component.MemberwiseClone();
                made.gameObject = copy;
                made.awoken = made.live = made.started = false;
                copy.components.Add(made);
                map[component] = made;
            }
            foreach (Transform child in original.transform.children) {
                Copy(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        static object Remap(object value, Dictionary<Object, Object> map) {
            if (value is Object original && map.TryGetValue(original, out Object made)) {
                return made;
            }
            if (value is Array array) {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) {
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType) {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) {
                    copy.Add(Remap(item, map));
                }
                return copy;
            }
            return value;
        }

        /// <summary>
        /// Keeps the object when another scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) {
            ((GameObject)target).kept = true;
        }

        /// <summary>
        /// The live components of the given type, in an array of that element type.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type) {
            Component[] found = Engine.Live().Where(type.IsInstanceOfType).ToArray();
            Object[] typed = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return typed;
        }
    }

    public class GameObject : Object {
        internal List<Component> components = new List<Component>();
        internal bool active = true;
        // loose: a root out of the scene (a prefab, or left at a scene load); kept: survives loads.
        internal bool loose;
        internal bool kept;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name) {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null ? !loose : transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) {
            active = value;
            Engine.Sync(this);
        }

        public T AddComponent<T>() where T : Component {
            ConstructorInfo constructor = typeof(T).GetConstructors().OrderBy(c => c.GetParameters().Length).First();
            T component = (T)constructor.Invoke(constructor.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
            component.gameObject = this;
            components.Add(component);
            Engine.Sync(this);
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// This object first, active or not; then its active children.
        /// </summary>
        public T GetComponentInChildren<T>() {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children) {
                if (found == null && child.gameObject.activeSelf) {
                    found = child.gameObject.GetComponentInChildren<T>();
                }
            }
            return found;
        }
    }
}
