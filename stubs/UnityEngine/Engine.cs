// Stand-in for the Unity engine's player loop (UnityEngine). Unity itself has no such class: it is
// the host's part of the stand-in, which registers scenes by build index, loads them and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public string method;
            public float due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        private static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static int frame;

        public static void RegisterScene(int buildIndex, Action build) => scenes[buildIndex] = build;

        /// <summary>Takes the object and its children out of the scene: a prefab's scripts and physics never run.</summary>
        public static GameObject Prefab(GameObject prefab)
        {
            objects.Remove(prefab);
            foreach (var child in prefab.transform.children)
                Prefab(child.gameObject);
            return prefab;
        }

        /// <summary>Destroys every object, kept ones too, and clears routines, input, PlayerPrefs and the volume.</summary>
        public static void Reset()
        {
            foreach (var o in objects.ToArray())
                Object.Destroy(o);
            routines.Clear();
            Physics2D.Reset();
            Input.Reset();
            PlayerPrefs.DeleteAll();
            AudioListener.volume = 1;
        }

        internal static void LoadScene(int buildIndex)
        {
            foreach (var o in objects.Where(o => !o.kept && o.transform.parent == null).ToArray())
                Object.Destroy(o);
            scenes[buildIndex]();
            AwakeAll();
        }

        /// <summary>One 0.02 s frame: Start where due, FixedUpdate, the physics step, Update, then due coroutines and Invokes.</summary>
        public static void RunFrame()
        {
            Time.time = ++frame * Time.deltaTime;
            AwakeAll();
            foreach (var script in Live<MonoBehaviour>().Where(s => !s.started))
                if (Active(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            Each("FixedUpdate");
            Physics2D.Step();
            Each("Update");
            foreach (var routine in routines.Where(r => r.due <= Time.time + 0.001f).ToList())
            {
                routines.Remove(routine);
                if (!routine.owner)
                    continue;
                if (routine.method != null)
                    Call(routine.owner, routine.method);
                else
                    Resume(routine);
            }
            Input.EndFrame();
        }

        public static void RunSeconds(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
                RunFrame();
        }

        internal static List<T> Live<T>() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

        private static bool Active(MonoBehaviour script) => script && script.gameObject.activeInHierarchy;

        private static void Each(string method)
        {
            foreach (var script in Live<MonoBehaviour>())
                if (Active(script) && script.started)
                    Call(script, method);
        }

        internal static void AwakeAll()
        {
            foreach (var script in Live<MonoBehaviour>().Where(s => !s.awoken))
                if (Active(script))
                {
                    script.awoken = true;
                    Call(script, "Awake");
                }
        }

        /// <summary>Runs the routine up to its next yield and schedules the rest: after the wait, or next frame.</summary>
        internal static void Resume(Routine routine)
        {
            if (!routine.steps.MoveNext())
                return;
            routine.due = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime / 2);
            routines.Add(routine);
        }

        internal static void SendMessage(Collider2D target, string message, Collider2D other)
        {
            foreach (var script in target.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (target && other && Active(script))
                    Call(script, message, other);
        }

        private static void Call(MonoBehaviour script, string name, params object[] args)
        {
            var key = (script.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
