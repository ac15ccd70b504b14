// Stand-in for the Unity engine (UnityEngine): the frame loop the host drives (messages, coroutines), plus Time, Input and Screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// What the engine does each frame. The host builds GameObjects, then calls Step / RunFrames /
    /// RunSeconds; Reset clears the scene so a test can build a fresh one in the same process.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        /// <summary>Unscaled length of one frame in seconds (default 1/30).</summary>
        public static float FrameStep = 1f / 30f;

        /// <summary>The last exception a message or coroutine threw (it was logged and the loop went on).</summary>
        public static Exception LastException { get; private set; }

        /// <summary>One frame: advance Time, Start for behaviours not yet started, Update, resume coroutines; then this frame's input is cleared.</summary>
        public static void Step()
        {
            Time.Advance();
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if ((object)mb != null && mb.IsLive) live.Add(mb);
                }
            foreach (MonoBehaviour mb in live)
                if (!mb.started && mb.IsLive) { mb.started = true; Send(mb, "Start"); }
            foreach (MonoBehaviour mb in live)
                if (mb.started && mb.IsLive) Send(mb, "Update");
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.finished) continue;
                if (!OwnerAlive(co.owner)) { co.finished = true; continue; }
                if (Ready(co)) Advance(co);
            }
            coroutines.RemoveAll(c => c.finished);
            Input.EndFrame();
        }

        public static void RunFrames(int count) { for (int i = 0; i < count; i++) Step(); }

        /// <summary>Runs as many frames as the given unscaled game seconds take (at least one).</summary>
        public static void RunSeconds(float seconds)
        {
            RunFrames(Math.Max(1, (int)Math.Ceiling(seconds / FrameStep - 1e-3)));
        }

        /// <summary>Blocks until every WWW request has finished (or the timeout passes); true if none is pending.</summary>
        public static bool WaitForRequests(float timeoutSeconds = 10f)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (WWW.PendingCount > 0 && sw.Elapsed.TotalSeconds < timeoutSeconds) System.Threading.Thread.Sleep(5);
            return WWW.PendingCount == 0;
        }

        /// <summary>Destroys every object (OnDisable/OnDestroy run), drops coroutines, and resets Time, Input and the keyboard.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && (object)go.transform.parent == null) DestroyObject(go);
            objects.Clear();
            coroutines.Clear();
            Time.Reset();
            Input.Reset();
            TouchScreenKeyboard.current = null;
            LastException = null;
        }

        // ---- messages ----

        internal static MethodInfo FindMessage(Type type, string name)
        {
            Dictionary<string, MethodInfo> byName;
            if (!messages.TryGetValue(type, out byName)) messages[type] = byName = new Dictionary<string, MethodInfo>();
            MethodInfo found;
            if (byName.TryGetValue(name, out found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (found != null) break;
            }
            byName[name] = found;
            return found;
        }

        /// <summary>Calls the named message if the behaviour's type (or a base) declares it; exceptions are logged, as Unity's console does.</summary>
        internal static void Send(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMessage(mb.GetType(), name);
            if (m == null) return;
            try
            {
                IEnumerator routine = m.Invoke(mb, null) as IEnumerator;
                if (routine != null) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e) { Report(e.InnerException ?? e); }
        }

        internal static void Report(Exception e)
        {
            LastException = e;
            Debug.LogError(e.GetType().FullName + ": " + e.Message + "\n" + e.StackTrace);
        }

        // ---- activation and destruction ----

        /// <summary>Runs Awake / OnEnable / OnDisable where the object's (and its children's) activity changed.</summary>
        internal static void RefreshTree(GameObject go)
        {
            if (go.destroyed) return;
            foreach (Component c in go.components.ToArray()) c.Refresh();
            foreach (Transform child in Children(go.transform)) RefreshTree(child.gameObject);
        }

        static Transform[] Children(Transform t)
        {
            Transform[] kids = new Transform[t.childCount];
            for (int i = 0; i < kids.Length; i++) kids[i] = t.GetChild(i);
            return kids;
        }

        internal static void DestroyObject(Object obj)
        {
            if ((object)obj == null || obj.destroyed) return;
            GameObject go = obj as GameObject;
            Component comp = obj as Component;
            if ((object)go != null) { go.transform.DetachFromParent(); Kill(go); }
            else if (comp is Transform) Debug.LogError("Destroying the transform component is not allowed.");
            else if ((object)comp != null) KillComponent(comp);
            else obj.destroyed = true;
        }

        static void Kill(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (!(c is Transform)) KillComponent(c);
            foreach (Transform child in Children(go.transform)) Kill(child.gameObject);
            go.transform.destroyed = true;
            go.destroyed = true;
            objects.Remove(go);
        }

        static void KillComponent(Component c)
        {
            if (c.destroyed) return;
            MonoBehaviour mb = c as MonoBehaviour;
            if ((object)mb != null)
            {
                if (mb.isOn) { mb.isOn = false; Send(mb, "OnDisable"); }
                StopCoroutines(mb);
                if (mb.awoken) Send(mb, "OnDestroy");
            }
            c.destroyed = true;
        }

        // ---- coroutines ----

        static bool OwnerAlive(MonoBehaviour mb) { return !mb.destroyed && mb.gameObject.activeInHierarchy; }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) { Debug.LogError("StartCoroutine: routine is null"); return null; }
            if (!OwnerAlive(owner))
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines)
                if (ReferenceEquals(co.owner, owner)) co.finished = true;
        }

        static bool Ready(Coroutine co)
        {
            object w = co.waitFor;
            if (w is WaitForEndOfFrame) return true;
            CustomYieldInstruction custom = w as CustomYieldInstruction;
            if (custom != null) return !custom.keepWaiting;
            Coroutine other = w as Coroutine;
            if (other != null) return other.finished;
            return Time.frameCount > co.yieldFrame;
        }

        static void Advance(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more) { co.finished = true; return; }
            co.waitFor = co.routine.Current;
            co.yieldFrame = Time.frameCount;
        }
    }

    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static double realSkew, lastReal;
        static float scale = 1f;

        /// <summary>The scaled frame step, fixed at the start of each frame.</summary>
        public static float deltaTime { get; private set; } = EngineLoop.FrameStep;
        public static float time { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get { return scale; } set { scale = value < 0f ? 0f : value; } }

        /// <summary>Real seconds since start; each frame also moves it on by at least one unscaled frame step, so fast-run frames still see time pass.</summary>
        public static float realtimeSinceStartup { get { return (float)(clock.Elapsed.TotalSeconds + realSkew); } }

        internal static void Advance()
        {
            deltaTime = EngineLoop.FrameStep * scale;
            time += deltaTime;
            frameCount++;
            double now = clock.Elapsed.TotalSeconds + realSkew;
            if (now < lastReal + EngineLoop.FrameStep) realSkew += lastReal + EngineLoop.FrameStep - now;
            lastReal = clock.Elapsed.TotalSeconds + realSkew;
        }

        internal static void Reset()
        {
            scale = 1f;
            deltaTime = EngineLoop.FrameStep;
            time = 0f;
            frameCount = 0;
            clock.Restart();
            realSkew = lastReal = 0;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;

        public Touch(int fingerId, Vector2 position, TouchPhase phase)
        {
            this.fingerId = fingerId;
            this.position = position;
            this.phase = phase;
        }
    }

    public enum KeyCode
    {
        T = 116
    }

    /// <summary>Input for the current frame, as the host sets it; the touches are cleared after each frame.</summary>
    public static class Input
    {
        static Touch[] current = new Touch[0];

        public static Touch[] touches { get { return (Touch[])current.Clone(); } }
        public static bool GetKeyUp(KeyCode key) { return false; }
        static readonly Vector3 Level = new Vector3(0f, 0f, -1f);
        /// <summary>The device's tilt as gravity in its frame: level, face up, is (0, 0, -1).</summary>
        public static Vector3 acceleration { get; private set; } = Level;

        /// <summary>Host: the touches of the next frame.</summary>
        public static void SetTouches(params Touch[] touches) { current = touches == null ? new Touch[0] : (Touch[])touches.Clone(); }

        /// <summary>Host: the device's tilt, kept until it is set again.</summary>
        public static void SetAcceleration(Vector3 tilt) { acceleration = tilt; }

        internal static void EndFrame() { current = new Touch[0]; }
        internal static void Reset() { EndFrame(); acceleration = Level; }
    }

    public static class Screen
    {
        public static int width { get; } = 1280;
        public static int height { get; } = 720;
    }
}
