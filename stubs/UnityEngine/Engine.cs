// Stand-in for the Unity engine's player loop: scene building, Awake/OnEnable/Start, Update and the
// other messages, coroutines, delayed Destroy and scene loading. The host drives it frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Timer { public float at; public Action action; }

        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static readonly List<Timer> Timers = new List<Timer>();
        internal static bool Building;
        internal static string pendingScene;
        internal static AsyncOperation pendingOperation;
        /// <summary>Builds the named scene's objects, as the Unity scene holds them; false when it has no such scene.</summary>
        public static Func<string, bool> SceneBuilder;
        public static string SceneName { get; private set; } = "";
        /// <summary>The scenes in the build, in build order.</summary>
        public static readonly List<string> BuildScenes = new List<string>();
        public static float FrameTime = 1f / 30f;
        /// <summary>FixedUpdate runs once for each fixed step of game time, with deltaTime the step while it runs.</summary>
        public const float FixedStep = 0.02f;
        static float fixedTime;

        /// <summary>Unloads the scene and builds the named one; its objects get Awake and OnEnable once all are made.</summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject g in Objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
            contacts.RemoveAll(c => !c.Item1 || !c.Item2);
            Coroutines.RemoveAll(c => !c.owner);
            SceneName = name;
            Building = true;
            bool known;
            try { known = SceneBuilder != null && SceneBuilder(name); }
            finally { Building = false; }
            if (!known) Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not in the build.");
            foreach (GameObject g in Objects.ToList())
                if (g.activeInHierarchy) foreach (Component c in g.components.ToList()) Awaken(c);
        }

        /// <summary>Runs one frame of the player loop.</summary>
        public static void Frame()
        {
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.frameCount++;
            foreach (MonoBehaviour b in Live())
                if (!b.started) { b.started = true; Call(b, "Start", null); }
            float frameDelta = Time.deltaTime;
            Time.deltaTime = FixedStep;
            // Every fixed step owed since the last frame runs, with no cap, where Unity limits the
            // catch-up by Time.maximumDeltaTime.
            for (; fixedTime + FixedStep <= Time.time; fixedTime += FixedStep)
                foreach (MonoBehaviour b in Live()) Call(b, "FixedUpdate", null);
            Time.deltaTime = frameDelta;
            foreach (MonoBehaviour b in Live()) Call(b, "Update", null);
            foreach (Timer t in Timers.Where(t => t.at <= Time.time).ToList())
                if (Timers.Remove(t)) t.action();
            foreach (Coroutine c in Coroutines.ToList()) if (Ready(c)) Step(c);
            Coroutines.RemoveAll(c => c.done);
            // OnTriggerStay comes once per frame here, after coroutines, where Unity sends it from
            // the physics step, once for each fixed step.
            foreach (var (a, b) in contacts.ToList()) Touching(a, b, "OnTriggerStay");
            foreach (MonoBehaviour b in Live()) Call(b, "LateUpdate", null);
            // OnAnimatorIK comes after LateUpdate, with layer 0 only, whenever the Animator is
            // enabled; Unity calls it in the animation pass before LateUpdate, for each layer with
            // IK pass on.
            foreach (MonoBehaviour b in Live())
                if (b.GetComponent<Animator>() is Animator a && a.enabled) Call(b, "OnAnimatorIK", 0);
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
                if (pendingOperation != null) { pendingOperation.isDone = true; pendingOperation = null; }
            }
        }

        static List<MonoBehaviour> Live()
        {
            return Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled && b.awoken && !b.destroyed).ToList();
        }

        internal static void Awaken(Component c)
        {
            if (!(c is Behaviour b) || b.awoken || b.destroyed) return;
            b.awoken = true;
            if (b is MonoBehaviour) Call(b, "Awake", null);
            if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
        }

        internal static void ActiveChanged(GameObject g, bool nowActive)
        {
            if (Building) return;
            foreach (GameObject o in Tree(g))
            {
                if (o != g && !o.activeSelf) continue;
                foreach (Component c in o.components.ToList())
                {
                    if (!(c is Behaviour b)) continue;
                    if (nowActive) { if (!b.awoken) Awaken(b); else if (b.enabled) Call(b, "OnEnable", null); }
                    else if (b.awoken && b.enabled) Call(b, "OnDisable", null);
                }
            }
            // A collider switched on again meets what it touches anew.
            if (nowActive) foreach (var (a, b) in contacts.ToList()) if (Tree(g).Contains(a.gameObject) || Tree(g).Contains(b.gameObject)) Touching(a, b, "OnTriggerEnter");
            if (!nowActive) foreach (Coroutine c in Coroutines) if (!c.owner || !c.owner.gameObject.activeInHierarchy) c.done = true;
        }

        static IEnumerable<GameObject> Tree(GameObject g)
        {
            yield return g;
            foreach (Transform t in g.transform.children.ToList())
                foreach (GameObject o in Tree(t.gameObject)) yield return o;
        }

        internal static void Schedule(float delay, Action action)
        {
            Timers.Add(new Timer { at = Time.time + delay, action = action });
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject g)
            {
                foreach (GameObject o in Tree(g).ToList())
                {
                    foreach (Component c in o.components.ToList()) DestroyComponent(c);
                    o.destroyed = true;
                    Objects.Remove(o);
                }
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
            }
            else if (obj is Component c) { DestroyComponent(c); c.gameObject.components.Remove(c); }
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is Behaviour b && b.awoken)
            {
                if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnDisable", null);
                Call(b, "OnDestroy", null);
            }
            c.destroyed = true;
            foreach (Coroutine co in Coroutines) if (co.owner == c) co.done = true;
        }

        // ---- trigger contacts, delivered by the host ----
        static readonly List<(Collider, Collider)> contacts = new List<(Collider, Collider)>();

        /// <summary>Two colliders start (or stop) touching: OnTriggerEnter (OnTriggerExit) on both objects.</summary>
        public static void Contact(Collider a, Collider b, bool enter)
        {
            if (enter) contacts.Add((a, b)); else contacts.RemoveAll(c => c.Item1 == a && c.Item2 == b || c.Item1 == b && c.Item2 == a);
            Touching(a, b, enter ? "OnTriggerEnter" : "OnTriggerExit");
        }

        static void Touching(Collider a, Collider b, string message)
        {
            if (!a || !b || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy || !a.enabled || !b.enabled) return;
            Send(a.gameObject, message, b);
            Send(b.gameObject, message, a);
        }

        // ---- messages ----
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name, args), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
            return methods[(type, name, args)] = found;
        }

        /// <summary>Calls a message on one behaviour, with its argument when the method takes one. True when it has it.</summary>
        internal static bool Call(Component target, string name, object arg)
        {
            MethodInfo m = FindMethod(target.GetType(), name, 1);
            object[] args = new[] { arg };
            if (m == null || arg == null && m.GetParameters()[0].ParameterType.IsValueType)
            {
                m = FindMethod(target.GetType(), name, 0);
                args = null;
            }
            if (m == null) return false;
            if (args != null && arg != null && !m.GetParameters()[0].ParameterType.IsInstanceOfType(arg))
                args[0] = Convert.ChangeType(arg, m.GetParameters()[0].ParameterType);
            object result;
            try { result = m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException, target, name); return true; }
            if (result is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
            return true;
        }

        /// <summary>SendMessage: calls the method on every script of the object.</summary>
        public static bool Send(GameObject g, string name, object arg)
        {
            // Unity's SendMessage, with its default RequireReceiver option, logs an error when no
            // script has the method; here false is just returned.
            bool any = false;
            foreach (Component c in g.components.ToList()) if (c is MonoBehaviour && !c.destroyed) any |= Call(c, name, arg);
            return any;
        }
        internal static bool Send(Behaviour b, string name, object arg) { return Call(b, name, arg); }

        // ---- coroutines ----
        static bool Ready(Coroutine c)
        {
            if (c.done) return false;
            if (!c.owner || !c.owner.gameObject.activeInHierarchy) { c.done = true; return false; }
            switch (c.waiting)
            {
                case WaitForSeconds _: return Time.time >= c.waitUntil;
                case AsyncOperation op: return op.isDone;
                case Coroutine other: return other.done;
                default: return Time.frameCount > c.waitUntil;
            }
        }

        internal static void Step(Coroutine c)
        {
            while (c.stack.Count > 0 && !c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e, c.owner, top.GetType().Name.Split('<', '>')[1]); c.done = true; return; }
                if (!more) { c.stack.Pop(); continue; }
                object v = top.Current;
                if (v is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.waiting = v;
                c.waitUntil = v is WaitForSeconds w ? Time.time + w.seconds : Time.frameCount;
                return;
            }
            c.done = true;
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Transform parent)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(source, map);
            copy.name = source.name + "(Clone)";
            foreach (Object o in map.Values.ToList())
                if (o is Component c)
                {
                    if (c.GetType().Assembly != typeof(Object).Assembly) Remap(c, map);
                    c.OnCloned();
                }
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (GameObject g in map.Values.OfType<GameObject>()) Objects.Add(g);
            if (!Building && copy.activeInHierarchy)
                foreach (GameObject g in Tree(copy).ToList()) if (g.activeInHierarchy) foreach (Component c in g.components.ToList()) Awaken(c);
            return map[original];
        }

        static GameObject CloneTree(GameObject g, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(g.name, false) { tag = g.tag, activeSelfValue = g.activeSelf };
            map[g] = copy;
            foreach (Component c in g.components)
            {
                Component n = (Component)c.RawCopy();
                n.destroyed = false;
                if (n is Behaviour b) { b.awoken = false; b.started = false; }
                copy.Attach(n);
                map[c] = n;
            }
            copy.transform.children = new List<Transform>();
            copy.transform.parentValue = null;
            foreach (Transform child in g.transform.children)
            {
                GameObject cc = CloneTree(child.gameObject, map);
                cc.transform.parentValue = copy.transform;
                copy.transform.children.Add(cc.transform);
            }
            return copy;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out Object m)) f.SetValue(c, m);
                    else if (v is Array a)
                    {
                        Array n = (Array)a.Clone();
                        for (int i = 0; i < n.Length; i++)
                            if (n.GetValue(i) is Object e && map.TryGetValue(e, out Object me)) n.SetValue(me, i);
                        f.SetValue(c, n);
                    }
                    else if (v is IList list && v.GetType().IsGenericType)
                    {
                        var n = (IList)Activator.CreateInstance(v.GetType());
                        foreach (object e in list) n.Add(e is Object eo && map.TryGetValue(eo, out Object me) ? me : e);
                        f.SetValue(c, n);
                    }
                }
        }
    }
}
