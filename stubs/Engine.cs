// Stand-in of Unity's player loop, not the real engine. The host calls Frame() once a frame, marks
// a scene's prefabs with Template(), and lays out the scene that SceneLoader is handed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float step = 0.02f;
        public static Action<string> SceneLoader;
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<GameObject> destroyQueue = new List<GameObject>();
        internal static List<Timer> timers = new List<Timer>();
        internal static List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
        internal static string sceneToLoad;
        static double time, physicsTime;

        internal class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float rate;
        }

        /// <summary>Keeps a prefab out of the scene: no messages, not found, not unloaded.</summary>
        public static void Template(GameObject prefab)
        {
            scene.Remove(prefab);
            foreach (Transform child in prefab.transform.children) Template(child.gameObject);
        }

        /// <summary>
        /// Each call is one frame of exactly 0.02 seconds times Time.timeScale, unlike Unity's
        /// real, variable frame time. At scale 1 FixedUpdate runs once per frame, and at scale 0
        /// neither FixedUpdate nor timers advance.
        /// </summary>
        public static void Frame()
        {
            physicsTime += Time.timeScale * step;
            while (physicsTime > step - 1e-6)
            {
                physicsTime -= step;
                StartPending();
                Broadcast("FixedUpdate");
                Physics2D.Step();
            }
            StartPending();
            // Update is the last per-frame message; there is no LateUpdate, unlike Unity.
            Broadcast("Update");
            time += Time.timeScale * step;
            RunTimers();
            foreach (var r in routines.ToArray())
            {
                // A routine is stepped once every frame whatever it yields, unlike Unity, which
                // honours yield instructions such as WaitForSeconds.
                if (!r.owner.gameObject.activeInHierarchy || !r.routine.MoveNext()) routines.Remove(r);
            }
            foreach (GameObject go in destroyQueue.ToArray()) Remove(go);
            destroyQueue.Clear();
            if (sceneToLoad != null) Load(sceneToLoad);
        }

        /// <summary>Unloads the scene now and has the host lay out the named one.</summary>
        public static void Load(string sceneName)
        {
            sceneToLoad = null;
            foreach (GameObject go in scene) go.destroyed = true;
            scene.Clear();
            timers.Clear();
            routines.Clear();
            destroyQueue.Clear();
            Physics2D.contacts.Clear();
            SceneLoader(sceneName);
        }

        static void Remove(GameObject go)
        {
            go.destroyed = true;
            scene.Remove(go);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
        }

        internal static IEnumerable<GameObject> Active()
        {
            return scene.ToArray().Where(go => go.activeInHierarchy);
        }

        static MonoBehaviour[] Behaviours(GameObject go)
        {
            return go.components.OfType<MonoBehaviour>().ToArray();
        }

        static void StartPending()
        {
            bool again = true;
            while (again)
            {
                again = false;
                foreach (GameObject go in Active().Where(g => !g.awoken))
                {
                    go.awoken = again = true;
                    foreach (MonoBehaviour b in Behaviours(go)) Call(b, "Awake", null);
                }
                foreach (GameObject go in Active())
                {
                    foreach (MonoBehaviour b in Behaviours(go).Where(b => b.enabled && !b.started))
                    {
                        b.started = again = true;
                        Call(b, "Start", null);
                    }
                }
            }
        }

        static void Broadcast(string message)
        {
            foreach (GameObject go in Active())
            {
                foreach (MonoBehaviour b in Behaviours(go))
                {
                    if (b.started && b.enabled && go.activeInHierarchy) Call(b, message, null);
                }
            }
        }

        /// <summary>Sends a message to the enabled behaviours of an active object.</summary>
        internal static void Send(GameObject go, string message, object argument)
        {
            foreach (MonoBehaviour b in Behaviours(go))
            {
                if (b.enabled && go.activeInHierarchy) Call(b, message, argument);
            }
        }

        static void Call(MonoBehaviour b, string method, object argument)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            object[] args = m.GetParameters().Length == 0 ? null : new[] { argument };
            m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void AddTimer(MonoBehaviour owner, string method, float delay, float rate)
        {
            timers.Add(new Timer { owner = owner, method = method, due = time + delay, rate = rate });
        }

        static void RunTimers()
        {
            while (true)
            {
                Timer next = timers.Where(t => t.due <= time + 1e-6).OrderBy(t => t.due).FirstOrDefault();
                if (next == null) return;
                if (next.rate > 0) next.due += next.rate;
                else timers.Remove(next);
                if (next.owner.gameObject.destroyed) timers.Remove(next);
                else Call(next.owner, next.method, null);
            }
        }
    }
}
