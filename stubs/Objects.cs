// Stand-in of Unity's object model (Object, GameObject, Component, Transform, MonoBehaviour):
// not the real engine, only what the game's scripts and the host call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only GameObjects are queued; destroying a component or any other object does nothing
        /// here, unlike Unity, which removes it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) Engine.destroyQueue.Add(go);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            return Instantiate(original, position, rotation, null);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            GameObject clone = original.Clone(null);
            clone.name = original.name + "(Clone)";
            clone.transform.SetParent(parent);
            clone.transform.position = position;
            return clone;
        }
    }

    public class ScriptableObject : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool destroyed, awoken;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public bool activeSelf { get { return active; } }
        internal bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only sets a flag; unlike Unity, no OnEnable or OnDisable is sent.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        /// <summary>
        /// Awake waits for the next frame and runs only if the object has not been awoken yet,
        /// unlike Unity, which calls Awake at once on an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components) if (c is T t) return t;
            return null;
        }

        /// <summary>
        /// Searches inactive children too, unlike Unity's default, which skips them.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class
        {
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in transform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return null;
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.Find(g => g.name == name && g.activeInHierarchy);
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = (GameObject)MemberwiseClone();
            copy.components = new List<Component>();
            copy.destroyed = copy.awoken = false;
            foreach (Component c in components) copy.components.Add(c.CloneTo(copy));
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.children = new List<Transform>();
            copy.transform.parent = null;
            copy.transform.SetParent(parent, false);
            Engine.scene.Add(copy);
            foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

        internal virtual Component CloneTo(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override Component CloneTo(GameObject owner)
        {
            MonoBehaviour c = (MonoBehaviour)base.CloneTo(owner);
            c.started = false;
            return c;
        }

        public void Invoke(string methodName, float time) { Engine.AddTimer(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddTimer(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Engine.timers.RemoveAll(t => t.owner == this); }

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Engine.routines.Add((this, routine));
        }

        public static void print(object message) { System.Console.WriteLine(message); }
    }

    public class Transform : Component
    {
        Vector3 local;
        Vector3 euler;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Transform parent { get; internal set; }
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get { return local; } set { local = value; } }

        /// <summary>
        /// Adds only the parent's position, ignoring its scale and rotation, unlike Unity.
        /// </summary>
        public Vector3 position
        {
            get { return parent == null ? local : parent.position + local; }
            set { local = parent == null ? value : value - parent.position; }
        }

        public Vector3 eulerAngles
        {
            get { return euler; }
            set { euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        static float Wrap(float angle) { return (angle % 360f + 360f) % 360f; }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        internal void SetParent(Transform newParent, bool keepWorld)
        {
            Vector3 world = position;
            if (parent != null) parent.children.Remove(this);
            parent = newParent;
            if (parent != null) parent.children.Add(this);
            if (keepWorld) position = world;
        }

        public Transform GetChild(int index) { return children[index]; }

        public void DetachChildren()
        {
            foreach (Transform child in children.ToArray()) child.SetParent(null);
        }
    }
}
