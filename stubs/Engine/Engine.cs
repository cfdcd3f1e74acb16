// Stand-in for the game engine's player loop (Unity): messages, frames, coroutines, destroys and
// scene loads. This is the stand-in's own entry, called only by the host that plays the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
        internal static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        internal static AsyncOperation pendingLoad;
        internal static int suspended;
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>Set by Application.Quit; the host ends when it sees it.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Exceptions thrown by scripts, printed as the engine's console would.</summary>
        public static int ErrorCount { get; private set; }

        /// <summary>The build index of the scene loaded last.</summary>
        public static int SceneIndex { get; private set; }

        /// <summary>Registers the builder of a scene under its build index.</summary>
        public static void AddScene(int buildIndex, Action build) { scenes[buildIndex] = build; }

        internal static void Register(GameObject go) { objects.Add(go); }

        /// <summary>Destroys every object and clears the loop, input and SDK state.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToList()) DestroyNow(go);
            objects.Clear(); components.Clear(); coroutines.Clear(); pendingDestroys.Clear();
            pendingLoad = null; suspended = 0; QuitRequested = false; ErrorCount = 0;
            Time.Reset(); Input.Reset(); Physics.Reset(); RenderSettings.skybox = null;
            UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.Reset();
            GoogleMobileAds.Api.RewardBasedVideoAd.Reset();
            Facebook.Unity.FB.Reset();
        }

        /// <summary>Destroys the current scene and builds the one with this build index.</summary>
        public static void LoadScene(int buildIndex)
        {
            foreach (var go in objects.ToList())
                if (!go.destroyed && go.transform.parent == null && !go.m_Kept) DestroyNow(go);
            coroutines.RemoveAll(c => c.owner.destroyed);
            int first = objects.Count;
            suspended++;
            try { scenes[buildIndex](); }
            finally { suspended--; }
            SceneIndex = buildIndex;
            foreach (var go in objects.Skip(first).ToList())
                if (go.transform.parent == null) WakeTree(go);
        }

        /// <summary>Runs one frame of 0.02 s.</summary>
        public static void Frame()
        {
            Time.BeginFrame();
            foreach (var c in Live().ToList())
                if (!c.started && Runs(c)) { c.started = true; Send(c, "Start"); }
            // Unity runs FixedUpdate as many times per frame as its fixed time step fits into the
            // elapsed time; here it runs exactly once per frame while time is running, and physics
            // steps by that frame's delta.
            if (Time.timeScale > 0)
            {
                Broadcast("FixedUpdate");
                Physics.Step(Time.deltaTime);
            }
            Broadcast("Update");
            foreach (var co in coroutines.ToList())
            {
                if (!coroutines.Contains(co)) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); continue; }
                // Only WaitForSeconds delays a coroutine in this stub; any other yielded value,
                // including a nested coroutine or WaitForEndOfFrame, resumes on the next frame,
                // whereas Unity waits for a yielded coroutine to finish.
                if (co.waitUntil > Time.s_Time) continue;
                if (!Advance(co)) coroutines.Remove(co);
            }
            Broadcast("LateUpdate");
            AudioSource.Tick(Time.deltaTime);
            foreach (var d in pendingDestroys.ToList())
                if (d.Value <= Time.s_Time) { pendingDestroys.Remove(d); DestroyNow(d.Key); }
            if (pendingLoad != null)
            {
                var op = pendingLoad;
                // An async load here always finishes after a fixed count of frames: progress rises
                // by 0.3 each frame up to 0.9, then the scene loads. In Unity the time depends on
                // the actual load.
                if (op.progress < 0.9f) op.progress = System.Math.Min(0.9f, op.progress + 0.3f);
                else
                {
                    pendingLoad = null;
                    LoadScene(op.buildIndex);
                    op.progress = 1f;
                    op.isDone = true;
                }
            }
        }

        /// <summary>Sends OnApplicationQuit to every object.</summary>
        internal static void Quit()
        {
            foreach (var c in Live().ToList()) Send(c, "OnApplicationQuit");
            QuitRequested = true;
        }

        static IEnumerable<Component> Live() { return components.Where(c => !c.destroyed && c.awakened); }

        static bool Runs(Component c)
        {
            return c is MonoBehaviour m && !m.destroyed && m.m_Enabled && m.gameObject.activeInHierarchy;
        }

        static void Broadcast(string message)
        {
            foreach (var c in Live().ToList())
                if (c.started && Runs(c)) Send(c, message);
        }

        internal static bool Advance(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Report(e); return false; }
            if (!more) return false;
            co.waitUntil = co.routine.Current is WaitForSeconds w ? Time.s_Time + w.seconds : 0;
            return true;
        }

        internal static bool Send(Component c, string method, object arg = null)
        {
            string key = c.GetType().FullName + "." + method + (arg == null ? "" : "/1");
            if (!methods.TryGetValue(key, out var mi))
            {
                for (Type t = c.GetType(); t != null && mi == null; t = t.BaseType)
                    mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == (arg == null ? 0 : 1));
                methods[key] = mi;
            }
            if (mi == null) return false;
            try { mi.Invoke(c, arg == null ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            return true;
        }

        static void Report(Exception e)
        {
            ErrorCount++;
            Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static void SendEnable(Component c)
        {
            if (c.enabledSent || c.destroyed) return;
            c.enabledSent = true;
            Send(c, "OnEnable");
        }

        internal static void SendDisable(Component c)
        {
            if (!c.enabledSent || c.destroyed) return;
            c.enabledSent = false;
            Send(c, "OnDisable");
        }

        /// <summary>Awake once when first active, then OnEnable; held back while a scene or copy is built.</summary>
        internal static void Wake(Component c)
        {
            if (suspended > 0 || c.destroyed || !c.gameObject.activeInHierarchy) return;
            if (!c.awakened)
            {
                c.awakened = true;
                Send(c, "Awake");
            }
            if (!c.destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.m_Enabled)) SendEnable(c);
        }

        internal static void WakeTree(GameObject go)
        {
            if (suspended > 0 || go.destroyed || !go.activeInHierarchy) return;
            foreach (var c in go.components.ToList())
            {
                if (!go.activeInHierarchy) return;
                Wake(c);
            }
            foreach (var child in go.transform.m_Children.ToList())
                if (go.activeInHierarchy) WakeTree(child.gameObject);
        }

        internal static void Propagate(GameObject go, bool nowActive)
        {
            if (suspended > 0) return;
            if (nowActive) { WakeTree(go); return; }
            foreach (var c in go.components.ToList())
                if (c.awakened) SendDisable(c);
            foreach (var child in go.transform.m_Children.ToList())
                if (child.gameObject.activeSelf) Propagate(child.gameObject, false);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is Component c)
            {
                if (c.awakened) { SendDisable(c); Send(c, "OnDestroy"); }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            var go = (GameObject)obj;
            if (go.activeInHierarchy) Propagate(go, false);
            foreach (var child in go.transform.m_Children.ToList()) DestroyNow(child.gameObject);
            foreach (var comp in go.components.ToList())
            {
                if (comp.awakened) Send(comp, "OnDestroy");
                comp.destroyed = true;
            }
            go.destroyed = true;
            go.transform.m_Parent?.m_Children.Remove(go.transform);
            objects.Remove(go);
            components.RemoveAll(x => x.m_GameObject == go);
        }

        /// <summary>The engine's serializer fills public arrays of [Serializable] classes.</summary>
        internal static void FillSerializedArrays(Component c)
        {
            foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                var et = f.FieldType.GetElementType();
                // Unity's serializer also fills private fields marked SerializeField and single
                // fields of serializable classes, not only public arrays; those are left null
                // here.
                if (!f.FieldType.IsArray || et == null || !et.IsClass || !et.IsSerializable || et == typeof(string)
                    || typeof(Object).IsAssignableFrom(et) || et.GetConstructor(Type.EmptyTypes) == null) continue;
                if (!(f.GetValue(c) is Array a)) continue;
                for (int i = 0; i < a.Length; i++)
                    if (a.GetValue(i) == null) a.SetValue(Activator.CreateInstance(et), i);
            }
        }
    }
}
