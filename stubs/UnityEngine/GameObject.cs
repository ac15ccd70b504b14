// Stand-in for the Unity engine (UnityEngine): GameObject – a named holder of components with active flags; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool selfActive = true;
        readonly Transform ownTransform;

        /// <summary>
        /// A plain field that keeps any int, with no check that the layer lies in Unity's range of
        /// 0 to 31.
        /// </summary>
        public int layer;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            ownTransform = (Transform)CreateComponent(typeof(Transform));
            EngineLoop.objects.Add(this);
        }

        public Transform transform { get { return ownTransform; } }
        public GameObject gameObject { get { return this; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public bool activeSelf { get { return selfActive; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !selfActive) return false;
                Transform p = ownTransform.parent;
                return (object)p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (destroyed || selfActive == value) return;
            selfActive = value;
            EngineLoop.RefreshTree(this);
        }

        /// <summary>The first active GameObject with this name (host helper, as Unity's GameObject.Find without paths).</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in EngineLoop.objects)
                if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T) return (T)(object)c;
            return default(T);
        }

        /// <summary>This object's and its descendants' components; inactive objects are skipped unless asked.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            Collect(ownTransform, includeInactive, list);
            return list.ToArray();
        }

        static void Collect<T>(Transform t, bool includeInactive, List<T> list)
        {
            GameObject go = t.gameObject;
            if (go.destroyed || (!includeInactive && !go.activeInHierarchy)) return;
            foreach (Component c in go.components)
                if (!c.destroyed && c is T) list.Add((T)(object)c);
            for (int i = 0; i < t.childCount; i++) Collect(t.GetChild(i), includeInactive, list);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Adds the component (and any RequireComponent it names); on an active object Awake and OnEnable run at once.</summary>
        public Component AddComponent(Type type)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type == typeof(Transform))
                throw new ArgumentException("AddComponent: cannot add " + type);
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
            Component c = CreateComponent(type);
            c.Refresh();
            return c;
        }

        Component CreateComponent(Type type)
        {
            Component.pendingOwner = this;
            Component c;
            try { c = (Component)Activator.CreateInstance(type, true); }
            catch (System.Reflection.TargetInvocationException e) { throw e.InnerException ?? e; }
            finally { Component.pendingOwner = null; }
            c.owner = this;
            components.Add(c);
            return c;
        }
    }
}
