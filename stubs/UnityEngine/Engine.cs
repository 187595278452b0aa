// Stand-in for the Unity engine's player loop: the objects of the loaded scenes, Awake / OnEnable /
// Start / Update / LateUpdate / FixedUpdate / OnDisable / OnDestroy, messages found by name,
// coroutines, destroying, cloning and scene loading. The host (Host/) drives it frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal float resumeAt;
        internal int yieldedFrame;
        internal bool done;
    }

    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<string> sceneOrder = new List<string>();
        static readonly List<(Object obj, float at)> toDestroy = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static List<MonoBehaviour> pendingAwake;
        static string pendingLoad;
        static int pendingLoadFrame;

        /// <summary>The physics step's contacts, told after FixedUpdate (the host's typed contacts).</summary>
        public static event Action Physics;

        /// <summary>What a player would have noticed since the last look: sounds, ads, URLs.</summary>
        static readonly List<string> events = new List<string>();
        public static int frameCount;

        public static IEnumerable<GameObject> Objects => objects.Where(o => !o.destroyed).ToList();
        public static void Report(string what) { lock (events) events.Add(what); }

        /// <summary>What was reported since the last call.</summary>
        public static List<string> TakeEvents()
        {
            lock (events) { var all = events.ToList(); events.Clear(); return all; }
        }

        internal static void Register(GameObject go) => objects.Add(go);

        /// <summary>Takes an object out of the scene, as an asset that Instantiate copies (a prefab).</summary>
        public static GameObject Prefab(GameObject go)
        {
            foreach (var t in go.transform.Walk()) objects.Remove(t.gameObject);
            return go;
        }

        internal static Type FindType(string name) => AppDomain.CurrentDomain.GetAssemblies()
            .Select(a => a.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t)))
            .FirstOrDefault(t => t != null) ?? throw new ArgumentException("no component type " + name);

        /// <summary>
        /// An inactive object with the name is returned when no active one has it, whereas Unity's
        /// GameObject.Find returns only active objects.
        /// </summary>
        public static GameObject Find(string name) =>
            Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? Objects.FirstOrDefault(o => o.name == name);

        // ---- scenes ----

        public static void AddScene(string name, Action build) { scenes[name] = build; sceneOrder.Add(name); }

        public static void LoadScene(string name, bool additive)
        {
            if (!scenes.TryGetValue(name, out var build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded");
                return;
            }
            if (!additive)
            {
                foreach (var go in objects.Where(o => !o.destroyed && o.transform.parent == null && !o.keep).ToList())
                    DestroyNow(go);
                Application.loadedLevelName = name;
                Application.loadedLevel = sceneOrder.IndexOf(name);
            }
            var outer = pendingAwake;
            var before = new HashSet<GameObject>(objects);
            pendingAwake = new List<MonoBehaviour>();
            build();
            var built = pendingAwake;
            pendingAwake = outer;
            foreach (var mb in built) Wake(mb);
            // Only this load's objects wake, so only their sources play on awake.
            foreach (var source in Objects.Where(o => o.activeInHierarchy && !before.Contains(o)).Select(o => o.GetComponent<AudioSource>()))
                if (source != null && source.playOnAwake && source.clip != null && !source.isPlaying) source.Play();
            if (!additive)
                foreach (var go in Objects.Where(o => o.activeInHierarchy))
                    Send(go, "OnLevelWasLoaded", Application.loadedLevel, true);
        }

        // A load takes a frame: the scene that asked for it shows once more (with its loading image).
        internal static void RequestLoad(string name) { pendingLoad = name; pendingLoadFrame = frameCount; }

        // ---- components and activity ----

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (type == typeof(RectTransform)) { if (!(go._transform is RectTransform)) MakeRect(go); return go._transform; }
            if (typeof(UI.Graphic).IsAssignableFrom(type) && !(go._transform is RectTransform)) MakeRect(go);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = go;
            go.components.Add(c);
            foreach (var req in type.GetCustomAttributes<RequireComponent>(true))
                if (go.GetComponent(req.type) == null) AddComponent(go, req.type);
            if (c is MonoBehaviour mb)
            {
                if (pendingAwake != null) pendingAwake.Add(mb);
                else if (go.activeInHierarchy) Wake(mb);
            }
            return c;
        }

        static void MakeRect(GameObject go)
        {
            var old = go._transform;
            var rt = new RectTransform { gameObject = go, localRotation = old.localRotation, localScale = old.localScale };
            rt._parent = old._parent;
            if (old._parent != null) old._parent.children[old._parent.children.IndexOf(old)] = rt;
            rt.localPosition = old.localPosition;
            foreach (var child in old.children) { child._parent = rt; rt.children.Add(child); }
            go.components[go.components.IndexOf(old)] = rt;
            go._transform = rt;
        }

        static void Wake(MonoBehaviour mb)
        {
            if (mb.destroyed || mb.awoken || !mb.gameObject.activeInHierarchy) return;
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb.enabledFlag && !mb.destroyed) Call(mb, "OnEnable");
        }

        internal static void SetActive(GameObject go, bool value)
        {
            if (go.activeSelfFlag == value) return;
            var before = go.transform.Walk().ToDictionary(t => t, t => t.gameObject.activeInHierarchy);
            go.activeSelfFlag = value;
            foreach (var t in go.transform.Walk())
            {
                bool now = t.gameObject.activeInHierarchy;
                if (now == before[t]) continue;
                foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    if (now)
                    {
                        if (!mb.awoken) Wake(mb);
                        else if (mb.enabledFlag) Call(mb, "OnEnable");
                    }
                    else
                    {
                        if (mb.awoken && mb.enabledFlag) Call(mb, "OnDisable");
                        mb.coroutines.Clear();
                    }
                }
            }
        }

        // ---- messages ----

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[(type, name)] = m;
        }

        internal static void Call(MonoBehaviour mb, string name, object arg = null, bool hasArg = false)
        {
            var m = Method(mb.GetType(), name);
            if (m == null) return;
            var args = m.GetParameters().Length == 1 ? new[] { arg } : Array.Empty<object>();
            object result;
            try { result = m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return; }
            if (result is IEnumerator routine) StartCoroutine(mb, routine);
        }

        /// <summary>
        /// A message that no script on the object defines passes silently, while Unity's
        /// SendMessage by default logs an error when nothing receives it.
        /// </summary>
        public static void Send(GameObject go, string name, object arg, bool hasArg)
        {
            if (go == null || !go.activeInHierarchy) return;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                if (!mb.destroyed) Call(mb, name, arg, hasArg);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine();
            co.stack.Push(routine);
            owner.coroutines.Add(co);
            Step(owner, co);
            return co;
        }

        static void Step(MonoBehaviour owner, Coroutine co)
        {
            co.waitingOn = null;
            while (co.stack.Count > 0)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); more = false; co.stack.Clear(); }
                if (!more) { if (co.stack.Count > 0) co.stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.waitingOn = y;
                co.yieldedFrame = frameCount;
                if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                return;
            }
            co.done = true;
            owner.coroutines.Remove(co);
        }

        static bool Ready(Coroutine co)
        {
            switch (co.waitingOn)
            {
                case WaitForSeconds _: return Time.time >= co.resumeAt;
                case WWW www: return www.isDone;
                case Coroutine other: return other.done;
                default: return frameCount > co.yieldedFrame;
            }
        }

        // ---- the frame ----

        static List<MonoBehaviour> Live() => objects.Where(o => !o.destroyed && o.activeInHierarchy)
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(m => !m.destroyed && m.enabledFlag && m.awoken).ToList();

        // Newest objects first: a scene's scripts see the frame before the kept objects act on it.
        static void Each(string method)
        {
            foreach (var mb in Enumerable.Reverse(Live()))
                if (!mb.destroyed && mb.enabledFlag && mb.started && mb.gameObject.activeInHierarchy) Call(mb, method);
        }

        static float fixedTimeLeft;

        /// <summary>One frame of dt seconds of real time, scaled by Time.timeScale.</summary>
        public static void Frame(float dt)
        {
            frameCount++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.unscaledTime += dt;
            foreach (var mb in Live())
                if (!mb.started && !mb.destroyed) { mb.started = true; Call(mb, "Start"); }
            MouseEvents();
            // Physics steps by Time.fixedDeltaTime of scaled time; FixedUpdate reads that step as deltaTime.
            var frameDelta = Time.deltaTime;
            Time.deltaTime = Time.fixedDeltaTime;
            // Every whole fixed step that fits in the accumulated time runs this frame, with no
            // cap like Unity's Time.maximumDeltaTime; for example, 0.05 s of scaled time with a
            // fixedDeltaTime of 0.02 runs two steps and carries 0.01 s to the next frame.
            for (fixedTimeLeft += frameDelta; fixedTimeLeft >= Time.fixedDeltaTime; fixedTimeLeft -= Time.fixedDeltaTime)
            {
                Each("FixedUpdate");
                foreach (var rb in Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null))
                    rb.Move(Time.deltaTime);
                Physics?.Invoke();
            }
            Time.deltaTime = frameDelta;
            Each("Update");
            foreach (var mb in Live())
                foreach (var co in mb.coroutines.ToList())
                    if (!co.done && mb.coroutines.Contains(co) && Ready(co)) Step(mb, co);
            Each("LateUpdate");
            Input.EndFrame();
            foreach (var (obj, at) in toDestroy.Where(d => d.at <= Time.time).ToList())
            {
                toDestroy.Remove((obj, at));
                DestroyNow(obj);
            }
            if (pendingLoad != null && frameCount > pendingLoadFrame)
            {
                var name = pendingLoad;
                pendingLoad = null;
                LoadScene(name, false);
            }
        }

        // OnMouseDown / Up / Enter / Exit for GUITexture objects under the pointer, and the click of
        // the UI button pressed and released under it.
        static GameObject pressed, hovered;
        static UI.Button pressedButton;
        static void MouseEvents()
        {
            var p = (Vector2)Input.mousePosition;
            var button = Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<UI.Button>())
                .LastOrDefault(b => b != null && b.enabled && ((RectTransform)b.transform).ScreenRect().Contains(p));
            if (Input.GetButtonDown("Fire1")) pressedButton = button;
            if (Input.GetButtonUp("Fire1"))
            {
                if (button != null && button == pressedButton) button.onClick.Invoke();
                pressedButton = null;
            }
            // Only GUITexture objects get OnMouseEnter, OnMouseExit, OnMouseDown and OnMouseUp
            // here; Unity also sends these messages to objects with colliders.
            var under = Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<GUITexture>())
                .LastOrDefault(g => g != null && g.enabled && g.ScreenRect().Contains(p))?.gameObject;
            if (under != hovered)
            {
                if (hovered != null) Send(hovered, "OnMouseExit", null, false);
                if (under != null) Send(under, "OnMouseEnter", null, false);
                hovered = under;
            }
            if (Input.GetButtonDown("Fire1") && under != null) { pressed = under; Send(under, "OnMouseDown", null, false); }
            if (Input.GetButtonUp("Fire1") && pressed != null) { var go = pressed; pressed = null; Send(go, "OnMouseUp", null, false); }
        }

        // ---- destroying and cloning ----

        internal static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            toDestroy.Add((obj, Time.time + t));
        }

        static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            // A Transform given here takes its whole object with it, whereas Unity refuses to
            // destroy a Transform component and logs an error.
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (var c in go.components.ToList()) DestroyComponent(c);
                go.transform._parent?.children.Remove(go.transform);
                go.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Transform t) DestroyNow(t.gameObject);
            else if (obj is Component c) { DestroyComponent(c); c.gameObject.components.Remove(c); }
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb && mb.awoken)
            {
                if (mb.enabledFlag && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable");
                mb.coroutines.Clear();
                Call(mb, "OnDestroy");
            }
            c.destroyed = true;
        }

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var outer = pendingAwake;
            pendingAwake = new List<MonoBehaviour>();
            var copy = CopyTree(source.transform, null, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map.ToList())
                if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            var woken = pendingAwake;
            pendingAwake = outer;
            foreach (var mb in woken)
                if (outer != null) outer.Add(mb); else Wake(mb);
            return original is GameObject ? copy : map[original];
        }

        static GameObject CopyTree(Transform from, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(from.gameObject.name) { tag = from.gameObject.tag };
            go.activeSelfFlag = from.gameObject.activeSelfFlag;
            map[from.gameObject] = go;
            foreach (var c in from.gameObject.components)
                map[c] = c is Transform ? (c is RectTransform ? MakeRectFor(go) : go.transform) : AddComponent(go, c.GetType());
            var t = go.transform;
            t._parent = parent;
            parent?.children.Add(t);
            t.localPosition = from.localPosition;
            t.localRotation = from.localRotation;
            t.localScale = from.localScale;
            if (from is RectTransform fr && t is RectTransform tr) { tr.sizeDelta = fr.sizeDelta; tr.pivot = fr.pivot; }
            foreach (var child in from.children) CopyTree(child, t, map);
            return go;
        }

        static Transform MakeRectFor(GameObject go) { MakeRect(go); return go.transform; }

        static readonly HashSet<Type> engineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform), typeof(RectTransform) };

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Every instance field declared below the engine base classes is copied, private and
            // unserialized ones too, whereas Unity's Instantiate copies only serialized fields.
            for (var t = from.GetType(); t != null && !engineBases.Contains(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(from);
                    if (v is Object o && map.TryGetValue(o, out var mapped)) v = mapped;
                    f.SetValue(to, v);
                }
            if (from is Behaviour b) ((Behaviour)to).enabledFlag = b.enabledFlag;
        }
    }
}
