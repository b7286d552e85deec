// Stand-in for the engine's player loop and scene management. This class is the stand-in's own
// (the engine has no such API): the host builds scenes through it, runs frames of a given length
// and reports contacts (there is no physics) and what the camera sees (there is no renderer).
// Awake/OnEnable/Start/Update/OnDisable, OnTriggerEnter, OnBecameVisible/OnBecameInvisible and
// invoked methods are found by name, private and inherited ones too, as the engine finds them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class PendingInvoke
        {
            public MonoBehaviour target;
            public string method;
            public float due, rate;
            public long order;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static long invokeOrder;
        static string pendingScene;

        /// <summary>Builds the named scene: the host's part, since scenes are not written here.</summary>
        public static Action<string> SceneBuilder;
        /// <summary>The host's part of each frame, after the scripts': it reports what the camera sees.</summary>
        public static Action Frame;
        /// <summary>Scene names by build index, for loads by index.</summary>
        public static string[] Levels = new string[0];
        public static string CurrentScene { get; private set; }
        /// <summary>Exceptions thrown by scripts; the engine logs them and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        /// <summary>Whether Debug.Log prints.</summary>
        public static bool Echo;

        internal static bool Loading;

        /// <summary>The live, active objects of the scene, in creation order.</summary>
        public static IEnumerable<GameObject> SceneObjects { get { return objects.Where(g => g.Live).ToList(); } }

        internal static void Register(GameObject go) { objects.Add(go); }

        /// <summary>A template outside the scene: never found, never updated; Instantiate makes live copies.</summary>
        public static GameObject NewPrefab(string name)
        {
            var go = new GameObject(name);
            go.isPrefab = true;
            return go;
        }

        /// <summary>Creates objects as a scene file would: no Awake until all are made and wired.</summary>
        public static void Build(Action build)
        {
            bool was = Loading;
            Loading = true;
            try { build(); }
            finally { Loading = was; }
            if (!Loading)
                foreach (GameObject go in objects.ToList())
                    if (go.transform.parent == null && go.Live) Activate(go);
        }

        /// <summary>Destroys every scene object not kept by DontDestroyOnLoad and builds the named scene.</summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject go in objects.ToList())
                if (go.transform.parent == null && !go.keptOnLoad) DestroyNow(go);
            CurrentScene = name;
            Time.timeSinceLevelLoad = 0f;
            Build(() => SceneBuilder(name));
        }

        internal static void RequestScene(string name) { pendingScene = name; }

        /// <summary>Runs one frame of the given length: due invokes, Start, Update, then pending destroys.</summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.timeSinceLevelLoad += deltaTime;

            foreach (PendingInvoke inv in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ThenBy(i => i.order).ToList())
            {
                if (!invokes.Contains(inv)) continue;
                if (!inv.target || !inv.target.gameObject) { invokes.Remove(inv); continue; }
                if (inv.rate > 0f) inv.due += inv.rate; else invokes.Remove(inv);
                Call(inv.target, inv.method, true);
            }

            // Scripts made by a Start get their own Start before this frame's Update.
            List<MonoBehaviour> scripts, starting;
            do
            {
                scripts = objects.Where(g => g.Live).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
                starting = scripts.Where(s => s.awoken && !s.started && s.isActiveAndEnabled && !s.destroyed).ToList();
                foreach (MonoBehaviour s in starting)
                {
                    s.started = true;
                    Call(s, "Start", false);
                }
            } while (starting.Count > 0);
            foreach (MonoBehaviour s in scripts)
                if (s.started && s.isActiveAndEnabled && !s.destroyed) Call(s, "Update", false);

            foreach (var d in destroys.Where(d => d.Value <= Time.time).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.Key);
            }
            if (Frame != null) Frame();
            Input.EndFrame();

            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                LoadScene(scene);
            }
        }

        /// <summary>The host reports that two scene objects met: when both carry a Collider, the
        /// components of each get OnTriggerEnter with the other's Collider.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            if (ca == null || cb == null || !a.Live || !b.Live) return;
            foreach (Component c in a.components.ToList()) Call(c, "OnTriggerEnter", false, cb);
            foreach (Component c in b.components.ToList()) Call(c, "OnTriggerEnter", false, ca);
        }

        /// <summary>The host reports that a scene object came into the camera's view or left it: on a
        /// change, its components get OnBecameVisible or OnBecameInvisible.</summary>
        public static void See(GameObject go, bool visible)
        {
            if (!go.Live || go.visible == visible) return;
            go.visible = visible;
            foreach (Component c in go.components.ToList()) Call(c, visible ? "OnBecameVisible" : "OnBecameInvisible", false);
        }

        /// <summary>Runs frames of frameTime until the given seconds have passed.</summary>
        public static void Run(float seconds, float frameTime = 0.05f)
        {
            for (float t = 0f; t < seconds - 1e-4f; t += frameTime) Step(frameTime);
        }

        /// <summary>Clears every object, timer, pref, input and SDK record, as a fresh start of the program.</summary>
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            destroys.Clear();
            Errors.Clear();
            pendingScene = null;
            CurrentScene = null;
            Time.time = 0f;
            Time.deltaTime = 0f;
            PlayerPrefs.DeleteAll();
            Input.Reset();
            Random.InitState(0);
            Soomla.Store.SoomlaStore.Reset();
            Facebook.Unity.FB.Reset();
            GoogleAnalyticsV4.Reset();
            LocalNotification.Reset();
        }

        internal static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Call(c, "Awake", false);
            }
            var b = c as Behaviour;
            if (b != null && b.enabled && !c.enabledCalled && !c.destroyed && c.gameObject.Live)
            {
                c.enabledCalled = true;
                Call(c, "OnEnable", false);
            }
        }

        static void Activate(GameObject go)
        {
            if (!go.Live) return;
            foreach (Component c in go.components.ToList())
                if (!c.destroyed) Wake(c);
            foreach (Transform child in go.transform.children.ToList()) Activate(child.gameObject);
        }

        static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToList())
                if (c.enabledCalled)
                {
                    c.enabledCalled = false;
                    Call(c, "OnDisable", false);
                }
            foreach (Transform child in go.transform.children.ToList()) Deactivate(child.gameObject);
        }

        internal static void LiveChanged(GameObject go, bool was)
        {
            if (Loading || was == go.Live) return;
            if (go.Live) Activate(go); else Deactivate(go);
        }

        internal static void SetEnabled(Behaviour b, bool value)
        {
            if (value == b.enabledCalled) return;
            b.enabledCalled = value;
            Call(b, value ? "OnEnable" : "OnDisable", false);
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate)
        {
            invokes.Add(new PendingInvoke { target = target, method = method, due = Time.time + time, rate = rate, order = invokeOrder++ });
        }

        internal static void CancelInvokes(MonoBehaviour target, string method)
        {
            invokes.RemoveAll(i => i.target == (object)target && (method == null || i.method == method));
        }

        internal static void ScheduleDestroy(Object obj, float time)
        {
            destroys.Add(new KeyValuePair<Object, float>(obj, time));
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            var c = obj as Component;
            if (c != null)
            {
                if (c.enabledCalled) { c.enabledCalled = false; Call(c, "OnDisable", false); }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                invokes.RemoveAll(i => i.target == (object)c);
                return;
            }
            var go = (GameObject)obj;
            if (go.Live) Deactivate(go);
            MarkDestroyed(go);
            go.transform.Reparent(null);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                invokes.RemoveAll(i => i.target == (object)c);
            }
            foreach (Transform child in go.transform.children.ToList()) MarkDestroyed(child.gameObject);
        }

        static void Call(Component c, string name, bool required, Collider other = null)
        {
            MethodInfo m = Find(c.GetType(), name, other == null ? Type.EmptyTypes : new[] { typeof(Collider) });
            if (m == null)
            {
                if (required) Errors.Add(new MissingMethodException(c.GetType().Name, name));
                return;
            }
            try { m.Invoke(c, other == null ? null : new object[] { other }); }
            catch (TargetInvocationException e) { Log(e.InnerException, c.GetType().Name + "." + name); }
        }

        /// <summary>A script's exception is logged and the frame goes on, as in the engine.</summary>
        internal static void Log(Exception e, string where)
        {
            Errors.Add(e);
            Console.Error.WriteLine("Exception in " + where + ": " + e);
        }

        static MethodInfo Find(Type type, string name, Type[] parameters)
        {
            string key = type.FullName + ":" + name + ":" + parameters.Length;
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
            methods[key] = m;
            return m;
        }

        internal static T Copy<T>(T original, Action<Transform> place) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            bool was = Loading;
            Loading = true;
            GameObject copy = CloneTree(source, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map);
            copy.name = source.name + "(Clone)";
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            if (place != null) place(copy.transform);
            Loading = was;
            if (!Loading) Activate(copy);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
        {
            var go = new GameObject(source.name);
            if (source.transform.GetType() != typeof(Transform)) go.AddComponent(source.transform.GetType());
            go.tag = source.tag;
            if (!source.activeSelf) go.SetActive(false);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(n);
                if (c is Behaviour) ((Behaviour)n).enabled = ((Behaviour)c).enabled;
                map[c] = n;
            }
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, map).transform.Reparent(go.transform);
            return go;
        }

        static readonly object Keep = new object();

        static object Element(object v, Dictionary<object, object> map)
        {
            object c = CopyValue(v, map);
            return c == Keep ? v : c;
        }

        static void CopyFields(object source, object target, Dictionary<object, object> map)
        {
            for (Type t = source.GetType(); t != null && t != typeof(Transform) && t != typeof(MonoBehaviour)
                 && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = CopyValue(f.GetValue(source), map);
                    if (v != Keep) f.SetValue(target, v);
                }
        }

        /// <summary>References into the copied hierarchy point into the copy; arrays, lists and
        /// serializable classes are copied; other objects keep the copy's own value.</summary>
        static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v == null || v is string || v.GetType().IsValueType) return v;
            object mapped;
            if (v is Object) return map.TryGetValue(v, out mapped) ? mapped : v;
            if (v is Delegate) return Keep;
            var array = v as Array;
            if (array != null)
            {
                Array a = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < a.Length; i++) a.SetValue(Element(array.GetValue(i), map), i);
                return a;
            }
            var list = v as IList;
            if (list != null && v.GetType().IsGenericType)
            {
                var l = (IList)Activator.CreateInstance(v.GetType());
                foreach (object o in list) l.Add(Element(o, map));
                return l;
            }
            if (v.GetType().IsSerializable)
            {
                object c = Activator.CreateInstance(v.GetType(), true);
                CopyFields(v, c, map);
                return c;
            }
            return Keep;
        }
    }
}
