// Stand-in for the Unity engine (not the engine itself): objects, components, transforms and cloning.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>A destroyed object compares equal to null, as in Unity.</summary>
        public static bool operator ==(Object a, Object b)
        {
            return ReferenceEquals(a, b) || (a is null && b.destroyed) || (b is null && a.destroyed);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object clone = Instantiate(original);
            Transform root = ((clone as GameObject)?.transform) ?? ((Component)clone).gameObject.transform;
            root.position = position;
            root.rotation = rotation;
            return clone;
        }

        /// <summary>
        /// Clones the original's object with its children and components, field for field; references to the
        /// original's own objects and components point at their clones. The clone is active and comes back as the
        /// original's kind.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject root = Clone(source, null, map);
            root.name = source.name + "(Clone)";
            // The clone is always made active, unlike Unity, where a clone of an inactive object
            // stays inactive.
            root.activeSelf = true;
            foreach (Object made in map.Values)
            {
                for (Type t = made.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(made);
                        Object target;
                        if (value is Object o && map.TryGetValue(o, out target))
                        {
                            f.SetValue(made, target);
                        }
                        else if (value is Object[] items)
                        {
                            var copy = (Object[])items.Clone();
                            for (int i = 0; i < copy.Length; i++)
                                if (copy[i] is not null && map.TryGetValue(copy[i], out target)) copy[i] = target;
                            f.SetValue(made, copy);
                        }
                    }
                }
            }
            return map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = (GameObject)source.MemberwiseClone();
            go.components = new List<Component>();
            map[source] = go;
            Engine.objects.Add(go);
            foreach (Component c in source.components)
            {
                var copy = (Component)c.MemberwiseClone();
                map[c] = copy;
                go.Attach(copy);
                if (copy is Transform t)
                {
                    go.transform = t;
                    t.children = new List<Transform>();
                    t._parent = parent;
                    parent?.children.Add(t);
                }
            }
            foreach (Transform child in source.transform.children.ToArray())
            {
                Clone(child.gameObject, go.transform, map);
            }
            return go;
        }

        public static void Destroy(Object obj) { DestroyObject(obj, 0); }
        public static void DestroyObject(Object obj) { DestroyObject(obj, 0); }

        /// <summary>Destroys the object at the end of the frame, or that many seconds of game time later.</summary>
        public static void DestroyObject(Object obj, float t)
        {
            if (obj is not null) Engine.destroys.Add((obj, Engine.now + t));
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; internal set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag changes in this stub; Unity also runs OnEnable or OnDisable on the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb)
            {
                mb.awoken = mb.started = false;
                // The script is queued rather than awoken here, unlike Unity, where AddComponent
                // runs Awake at once on an active object.
                Engine.pending.Add(mb);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return null;
        }

        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        /// <summary>Calls the named method on every script of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour) Engine.Call(c, methodName, value);
        }

        public static GameObject Find(string name)
        {
            // Names are matched whole, unlike Unity, where a name with a slash is followed as a
            // path.
            return Engine.objects.Find(go => go.name == name && go.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.Find(go => go.tag == tag && go.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
        public Collider collider { get { return gameObject.collider; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs the routine at once up to its first yield; the player loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine) { Engine.Resume(new Engine.Routine { owner = this, body = routine }); }

        public static void print(object message) { Debug.Log(message); }
    }

    /// <summary>Position and rotation; children keep their offset from the parent's position.</summary>
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        internal Transform _parent;
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return _parent; }
            set
            {
                Vector3 p = position;
                _parent?.children.Remove(this);
                _parent = value;
                value?.children.Add(this);
                position = p;
            }
        }

        public Vector3 position
        {
            // A parent's rotation does not turn the child's offset, unlike Unity, where the local
            // position is rotated by the parent.
            get { return _parent is null ? localPosition : _parent.position + localPosition; }
            set { localPosition = _parent is null ? value : value - _parent.position; }
        }

        /// <summary>
        /// relativeTo is ignored and the turn is always about the object's own axes; Unity turns
        /// about world axes for Space.World.
        /// </summary>
        public void Rotate(Vector3 eulerAngles, Space relativeTo) { rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
        /// <summary>
        /// relativeTo is ignored and the step is always along the rotated axes; Unity moves along
        /// world axes for Space.World.
        /// </summary>
        public void Translate(Vector3 translation, Space relativeTo) { position = position + rotation * translation; }
        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
    }
}
