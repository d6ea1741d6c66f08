// Stand-in for the Unity engine, written for this project (not Unity's code): objects, components,
// the object lifecycle and coroutines, with only the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string m_name;
        internal bool destroyed;

        public virtual string name { get { return m_name; } set { m_name = value; } }

        public static implicit operator bool(Object pObject)
        {
            return !ReferenceEquals(pObject, null) && !pObject.destroyed;
        }

        /// <summary>
        /// Copies the object with its children and components; references inside the copied tree
        /// point at the copy, lists and arrays are copied. The copy wakes at once.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(source, null, map);
            foreach (Object o in map.Values)
            {
                if (o is Component && !(o is Transform))
                    RemapFields(o, map);
            }
            copy.name = source.name + "(Clone)";
            Engine.Wake(copy);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.SetActiveQuiet(source.activeSelf);
            copy.transform.position = source.transform.position;
            copy.transform.localScale = source.transform.localScale;
            if (parent != null)
                copy.transform.SetParent(parent);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform)
                    continue;
                // MemberwiseClone copies every field, private and unserialized ones too, while
                // Unity's Instantiate copies only serialized fields and leaves the others at their
                // initial values.
                Component clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is Behaviour b)
                    b.ResetLifecycle();
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }

        static void RemapFields(Object target, Dictionary<Object, Object> map)
        {
            for (Type t = target.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(target);
                    if (value is Object o && map.ContainsKey(o))
                        f.SetValue(target, map[o]);
                    else if (value is IList list && !(value is string) && f.DeclaringType != typeof(MonoBehaviour))
                        f.SetValue(target, CopyList(list, map));
                }
            }
        }

        static IList CopyList(IList list, Dictionary<Object, Object> map)
        {
            IList copy = list is Array array ? (IList)array.Clone() : (IList)Activator.CreateInstance(list.GetType(), list);
            for (int i = 0; i < copy.Count; i++)
            {
                if (copy[i] is Object o && map.ContainsKey(o))
                    copy[i] = map[o];
            }
            return copy;
        }

        /// <summary>Destroys the object with its children at once; no Start or Update runs on it after.</summary>
        public static void Destroy(Object target)
        {
            // Unity puts off the actual destruction until after the current Update loop, so the
            // object still exists for the rest of that frame; here it goes at once.
            Engine.Destroy((target as GameObject ?? ((Component)target).gameObject).transform);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            Engine.Keep(go.transform.root.gameObject);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool live = true;
        readonly Transform m_transform;

        public GameObject(string name)
        {
            this.name = name;
            m_transform = new Transform(this);
            Engine.Created(this);
        }

        public Transform transform { get { return m_transform; } }
        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get
            {
                if (!activeSelf || destroyed)
                    return false;
                Transform parent = m_transform.parent;
                return parent == null ? live : parent.gameObject.activeInHierarchy;
            }
        }

        /// <summary>
        /// Activating runs Awake (first time) and OnEnable at once; deactivating runs OnDisable and
        /// stops the coroutines, for this object and its active children.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            if (!value && activeInHierarchy)
                Engine.Sleep(this);
            activeSelf = value;
            if (value)
                Engine.Wake(this);
        }

        internal void SetActiveQuiet(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            // Unity runs Awake and OnEnable on an active object before AddComponent returns; this
            // stub runs neither during the call.
            T c = (T)Activator.CreateInstance(typeof(T));
            c.gameObject = this;
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                // Unity's serializer leaves public lists and arrays empty, never null.
                if (f.GetValue(c) != null)
                    continue;
                if (f.FieldType.IsArray)
                    f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                    f.SetValue(c, Activator.CreateInstance(f.FieldType));
            }
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
            {
                if (c is T found)
                    return found;
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool awoken, started;

        internal virtual void ResetLifecycle()
        {
            awoken = started = false;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>
        /// Runs the routine up to its first yield at once, then once a frame from the player loop.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(routine);
            coroutines.Add(c);
            c.Step();
            return c;
        }

        internal override void ResetLifecycle()
        {
            base.ResetLifecycle();
            coroutines = new List<Coroutine>();
        }
    }

    public sealed class Coroutine
    {
        readonly IEnumerator m_routine;
        float m_fRemaining;
        int m_iFrame;
        internal bool done;

        internal Coroutine(IEnumerator routine)
        {
            m_routine = routine;
        }

        internal void Step()
        {
            m_iFrame = Engine.frameCount;
            if (done || !m_routine.MoveNext())
            {
                done = true;
                return;
            }
            WaitForSeconds wait = m_routine.Current as WaitForSeconds;
            m_fRemaining = wait != null ? wait.seconds : 0;
        }

        /// <summary>
        /// Counts scaled time; a wait begins in the frame after the one that set it.
        /// </summary>
        internal void Tick()
        {
            if (done || m_iFrame == Engine.frameCount)
                return;
            m_fRemaining -= Time.deltaTime;
            if (m_fRemaining <= 0.0001f)
                Step();
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Vector3 localScale = Vector3.one;

        internal Transform(GameObject owner)
        {
            gameObject = owner;
        }

        public Transform parent { get; private set; }
        public int childCount { get { return children.Count; } }

        public Transform root
        {
            get { return parent == null ? this : parent.root; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            (parent == null ? Engine.roots : parent.children).Remove(this);
            parent = newParent;
            (parent == null ? Engine.roots : parent.children).Add(this);
        }

        /// <summary>
        /// Moves this object to the end of its siblings, so it is drawn over them.
        /// </summary>
        public void SetAsLastSibling()
        {
            List<Transform> siblings = parent == null ? Engine.roots : parent.children;
            if (siblings.Remove(this))
                siblings.Add(this);
        }
    }
}
