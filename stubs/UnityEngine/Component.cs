// Stand-in for the Unity engine (UnityEngine): Component, Behaviour and MonoBehaviour (enable state, messages, coroutines) and the yield instructions.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        [ThreadStatic] internal static GameObject pendingOwner;
        internal GameObject owner;

        public Component() { owner = pendingOwner; }

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return (object)owner == null ? null : owner.transform; } }
        public string tag { get { return owner.tag; } }
        public override string name { get { return (object)owner == null ? base.name : owner.name; } set { if ((object)owner == null) base.name = value; else owner.name = value; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return owner.GetComponentsInChildren<T>(includeInactive); }

        /// <summary>Brings the message state in line with the object's activity (MonoBehaviour does the work).</summary>
        internal virtual void Refresh() { }
    }

    public class Behaviour : Component
    {
        bool enabledFlag = true;
        public bool enabled
        {
            get { return enabledFlag; }
            set { if (enabledFlag == value) return; enabledFlag = value; Refresh(); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, isOn, started;

        /// <summary>True while the behaviour gets Start/Update: enabled on a GameObject active in the hierarchy.</summary>
        internal bool IsLive { get { return !destroyed && isOn && (object)gameObject != null && gameObject.activeInHierarchy; } }

        internal override void Refresh()
        {
            if (destroyed || (object)gameObject == null) return;
            bool active = gameObject.activeInHierarchy;
            if (active && !awoken)
            {
                awoken = true;
                EngineLoop.Send(this, "Awake");
                if (destroyed) return;
                active = gameObject.activeInHierarchy;
            }
            bool on = active && enabled;
            if (on && !isOn) { isOn = true; EngineLoop.Send(this, "OnEnable"); }
            else if (!on && isOn) { isOn = false; EngineLoop.Send(this, "OnDisable"); }
            if (!active) EngineLoop.StopCoroutines(this);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineLoop.StartCoroutine(this, routine);
        }

        /// <summary>Starts the method of that name (private ones too) that returns an IEnumerator.</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            for (Type t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null && typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
                    return StartCoroutine((IEnumerator)m.Invoke(this, null));
            }
            Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
            return null;
        }
    }

    public class YieldInstruction { }

    /// <summary>A running coroutine; yielding it waits until it finishes.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waitFor;
        internal int yieldFrame;
        internal bool finished;
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>A yield that holds the coroutine while keepWaiting is true (WWW is one).</summary>
    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }
}
