// Stand-in for the Unity engine (UnityEngine): the base Object – null-like comparison of destroyed objects, ids, find and destroy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        readonly int instanceId = ++nextId;
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value ?? ""; } }

        public int GetInstanceID() { return instanceId; }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other)
        {
            if (other == null) return IsNull(this);
            Object o = other as Object;
            return (object)o != null && this == o;
        }
        public override int GetHashCode() { return instanceId; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        /// <summary>Components (or GameObjects) of the type, on GameObjects active in the hierarchy, in creation order.</summary>
        static IEnumerable<Object> Live(Type type)
        {
            foreach (GameObject go in EngineLoop.objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (Component c in go.components.ToArray())
                    if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in Live(type)) return o;
            return null;
        }

        /// <summary>Returns a real array of the asked element type, so `as T[]` works.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>(Live(type));
            Type element = typeof(Object).IsAssignableFrom(type) ? type : typeof(Object);
            Array array = Array.CreateInstance(element, found.Count);
            for (int i = 0; i < found.Count; i++) array.SetValue(found[i], i);
            return (Object[])array;
        }

        /// <summary>
        /// This does nothing here; in Unity it keeps the target from being destroyed when a new
        /// scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static void DestroyImmediate(Object obj) { EngineLoop.DestroyObject(obj); }
    }
}
