// Stand-in for the Unity engine's object model (UnityEngine.Object, copies, destruction, frames), written from its callers in this repository.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags
    {
        None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8,
        DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61
    }

    public partial class Object
    {
        internal bool destroyed;
        private string m_Name = "";

        public Object()
        {
            Engine.live.Add(this);
        }

        public virtual string name { get { return m_Name; } set { m_Name = value; } }
        public HideFlags hideFlags { get; set; }

        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        /// <summary>
        /// Uses reference equality only, whereas Unity's Equals treats a destroyed object as equal
        /// to null, as == does here.
        /// </summary>
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }
        private static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null, true); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Engine.Clone(original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Engine.Clone(original, parent, worldPositionStays); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return Instantiate(original, position, rotation, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            T copy = (T)Engine.Clone(original, parent, true);
            Transform tf = copy is GameObject go ? go.transform : (copy as Component).transform;
            tf.position = position;
            tf.rotation = rotation;
            return copy;
        }

        /// <summary>Takes effect at the end of the current frame; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            if (obj) Engine.pendingDestroy.Add(obj);
        }
        public static void DestroyImmediate(Object obj)
        {
            if (obj) obj.DestroyNow();
        }
        internal virtual void DestroyNow()
        {
            destroyed = true;
            Engine.live.Remove(this);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.kept.Add(target);
        }

        /// <summary>Components and objects of the active scene: those in active hierarchies.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.live.OfType<T>().Where(o => o is GameObject g ? g.activeInHierarchy : o is Component c && c.gameObject.activeInHierarchy).ToArray();
        }
        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }
    }

    public static class Resources
    {
        /// <summary>
        /// Every live object of the type, hidden and inactive ones too, newest first: objects made at run time come
        /// before the ones loaded earlier, as in the engine's own order of instance ids.
        /// </summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Engine.live.OfType<T>().Reverse().ToArray(); }
    }

    /// <summary>The host's side of the engine: the object registry, copies and the frame loop.</summary>
    public static class Engine
    {
        internal static readonly List<Object> live = new List<Object>();
        internal static readonly List<Object> kept = new List<Object>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static int cloning;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Runs one frame of the given length: Start, Update, coroutines, then the deferred destroys.</summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds;
            var behaviours = live.OfType<MonoBehaviour>().ToList();
            foreach (var b in behaviours)
            {
                if (!b || !b.isActiveAndEnabled || b.started) continue;
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in behaviours)
                if (b && b.isActiveAndEnabled && b.started) Send(b, "Update");
            foreach (var co in coroutines.ToList())
            {
                if (!co.owner || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); continue; }
                co.wait -= seconds;
                if (co.wait <= 0f) co.Advance();
            }
            foreach (var o in pendingDestroy.ToList()) Object.DestroyImmediate(o);
            pendingDestroy.Clear();
        }

        internal static void Send(Object target, string message)
        {
            MethodInfo m;
            var key = (target.GetType(), message);
            if (!messages.TryGetValue(key, out m))
            {
                for (Type t = target.GetType(); m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[key] = m;
            }
            if (m == null) return;
            object result;
            // An exception thrown by a message is rethrown out of Step or Wake and stops the rest
            // of that frame, unlike Unity, which logs it and goes on with the other behaviours.
            try { result = m.Invoke(target, null); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            if (result is IEnumerator routine) ((MonoBehaviour)target).StartCoroutine(routine);
        }

        /// <summary>Awake for each not yet woken behaviour of an active hierarchy.</summary>
        internal static void Wake(GameObject root)
        {
            if (cloning > 0 || !root.activeInHierarchy) return;
            foreach (var b in root.GetComponentsInChildren<MonoBehaviour>())
            {
                if (b.awoken || !b.gameObject.activeInHierarchy) continue;
                b.awoken = true;
                Send(b, "Awake");
            }
        }

        internal static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>();
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            Object result;
            if (source != null)
            {
                GameObject copy;
                cloning++;
                try
                {
                    copy = CloneTree(source, map);
                    copy.name = source.name + "(Clone)";
                    foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
                        CopyFields(pair.Key, pair.Value, map, typeof(Component));
                    if (parent != null)
                        copy.transform.SetParent(parent, worldPositionStays);
                }
                finally { cloning--; }
                Wake(copy);
                result = map[original];
            }
            else
            {
                result = (Object)Activator.CreateInstance(original.GetType(), true);
                map[original] = result;
                CopyFields(original, result, map, typeof(Object));
                result.name = original.name + "(Clone)";
            }
            return result;
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name);
            copy.activeSelf = source.activeSelf;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (var c in source.components.Skip(1))
            {
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(cc);
                if (c is Behaviour b) ((Behaviour)cc).enabled = b.enabled;
                map[c] = cc;
            }
            foreach (var child in source.transform.children)
                CloneTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map, Type stop)
        {
            // Copies private fields too unless they are marked NonSerialized, whereas Unity copies
            // only public or SerializeField fields and leaves other private fields of the copy at
            // their initial values.
            for (Type t = from.GetType(); t != null && t != stop && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
        }

        /// <summary>Plain [Serializable] data, arrays and lists are copied; objects inside the copy are remapped.</summary>
        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null || value is string) return value;
            if (value is Object o) return map.TryGetValue(o, out var mapped) ? mapped : o;
            Type t = value.GetType();
            if (t.IsValueType) return value;
            if (value is Array array)
            {
                var copy = Array.CreateInstance(t.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(t);
                foreach (var item in (IList)value) copy.Add(CopyValue(item, map));
                return copy;
            }
            if (t.IsSerializable && t.Assembly != typeof(object).Assembly)
            {
                var copy = FormatterServices.GetUninitializedObject(t);
                CopyFields(value, copy, map, typeof(object));
                return copy;
            }
            // Other reference types, such as dictionaries, end up shared between the original and
            // the copy here, while Unity does not serialize them, so its copy keeps the field's
            // own initial value.
            return value;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        /// <summary>
        /// Uses a fixed folder under the system temp path, while Unity's path depends on the
        /// platform and the player settings.
        /// </summary>
        public static string persistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "UnityStandIn");
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        /// <summary>
        /// Never returns max exactly, while Unity's float Range includes max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
        public static int Range(int min, int max) { return min < max ? rng.Next(min, max) : min; }
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
        public static float Clamp01(float v) { return v < 0f ? 0f : v > 1f ? 1f : v; }
    }
}
