// Stand-in for the Unity engine's player loop: the live objects, the MonoBehaviour life cycle (Awake,
// OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy), coroutines, Invoke, the events of the
// Animator's clip and deferred Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal static class Runtime
    {
        private static readonly List<GameObject> s_Objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        private static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
        private static readonly List<Action> s_UpdateHooks = new List<Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly object Lock = new object();

        private class InvokeEntry { public MonoBehaviour owner; public string name; public float due; public float repeat; }

        internal static void AddUpdateHook(Action hook) { s_UpdateHooks.Add(hook); }

        internal static void Register(GameObject go) { s_Objects.Add(go); }

        internal static List<GameObject> AllLiveObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in s_Objects)
                if (!go.m_IsAsset && !go.m_Destroyed) list.Add(go);
            return list;
        }

        internal static List<GameObject> Roots()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in AllLiveObjects())
                if (go.m_Transform.m_Parent == null) list.Add(go);
            return list;
        }

        internal static int RootIndex(Transform t) { return Roots().IndexOf(t.m_GameObject); }

        internal static string PathOf(GameObject go)
        {
            string path = go.name;
            for (Transform t = go.m_Transform.m_Parent; t != null; t = t.m_Parent) path = t.m_GameObject.name + "/" + path;
            return path;
        }

        internal static Transform NewPlaceholderChild(Transform parent, string name)
        {
            GameObject go = new GameObject(name, typeof(RectTransform));
            go.m_Placeholder = true;
            go.m_IsAsset = parent.m_GameObject.m_IsAsset;
            go.m_Transform.m_Parent = parent;
            parent.m_Children.Add(go.m_Transform);
            return go.m_Transform;
        }

        // ---- life cycle ----

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null) s_Behaviours.Add(mb);
            Behaviour b = c as Behaviour;
            if (b == null || !c.m_GameObject.activeInHierarchy) return;
            Awake(b);
            if (b.m_Enabled && !b.m_Destroyed && c.m_GameObject.activeInHierarchy) Enable(b);
        }

        private static void Awake(Behaviour b)
        {
            if (b.m_Awoken) return;
            b.m_Awoken = true;
            if (b is MonoBehaviour) CallMessage((MonoBehaviour)b, "Awake", null);
        }

        private static void Enable(Behaviour b)
        {
            if (b.m_OnEnabled) return;
            b.m_OnEnabled = true;
            if (b is MonoBehaviour) CallMessage((MonoBehaviour)b, "OnEnable", null);
            if (b is Animator) ((Animator)b).Enabled();
        }

        private static void Disable(Behaviour b)
        {
            if (!b.m_OnEnabled) return;
            b.m_OnEnabled = false;
            if (b is MonoBehaviour) CallMessage((MonoBehaviour)b, "OnDisable", null);
            if (b is Animator) s_Clips.Remove((Animator)b);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.m_GameObject == null || !b.m_GameObject.activeInHierarchy || !b.m_Awoken) return;
            if (b.m_Enabled) Enable(b); else Disable(b);
        }

        internal static void ActiveChanged(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (was == now) return;
            foreach (GameObject g in Subtree(go, true))
            {
                foreach (Component c in g.m_Components.ToArray())
                {
                    Behaviour b = c as Behaviour;
                    if (b == null || b.m_Destroyed) continue;
                    if (now)
                    {
                        if (!g.activeInHierarchy) break;
                        Awake(b);
                        if (b.m_Enabled && !b.m_Destroyed && g.activeInHierarchy) Enable(b);
                    }
                    else
                    {
                        Disable(b);
                        if (b is MonoBehaviour) StopCoroutines((MonoBehaviour)b, x => true);
                    }
                }
            }
        }

        // The object and its descendants, in hierarchy order; with activeOnly, subtrees that are
        // inactive by their own flag are skipped.
        internal static List<GameObject> Subtree(GameObject go, bool activeOnly)
        {
            List<GameObject> list = new List<GameObject>();
            AddSubtree(go, activeOnly, list, true);
            return list;
        }
        private static void AddSubtree(GameObject go, bool activeOnly, List<GameObject> list, bool first)
        {
            if (activeOnly && !first && !go.m_ActiveSelf) return;
            list.Add(go);
            foreach (Transform c in go.m_Transform.m_Children.ToArray()) AddSubtree(c.m_GameObject, activeOnly, list, false);
        }

        internal static void MakeLive(GameObject root)
        {
            foreach (GameObject g in Subtree(root, false)) g.m_IsAsset = false;
            ActiveChanged(root, false);
        }

        internal static void MakeAsset(GameObject root)
        {
            foreach (GameObject g in Subtree(root, false))
            {
                foreach (Component c in g.m_Components)
                    if (c is Behaviour) Disable((Behaviour)c);
                g.m_IsAsset = true;
            }
        }

        // ---- destroy ----

        internal static void DestroyLater(Object obj, float delay)
        {
            s_Destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.m_Destroyed) return;
            List<GameObject> all = Subtree(go, false);
            foreach (GameObject g in all)
                foreach (Component c in g.m_Components.ToArray())
                    if (c is Behaviour) Disable((Behaviour)c);
            foreach (GameObject g in all)
                foreach (Component c in g.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null)
                    {
                        StopCoroutines(mb, x => true);
                        CancelInvoke(mb, null);
                        if (mb.m_Awoken && !mb.m_Destroyed) CallMessage(mb, "OnDestroy", null);
                    }
                    c.m_Destroyed = true;
                }
            foreach (GameObject g in all) g.m_Destroyed = true;
            // Each destroyed object leaves its parent, also one that an OnDestroy moved it under.
            foreach (GameObject g in all)
            {
                Transform p = g.m_Transform.m_Parent;
                if (p != null && !p.m_GameObject.m_Destroyed) p.m_Children.Remove(g.m_Transform);
            }
            s_Objects.RemoveAll(x => x.m_Destroyed);
        }

        internal static void DestroyComponent(Component c)
        {
            if (c is Transform) { Debug.LogError("Can't destroy Transform component of '" + c.name + "'."); return; }
            Behaviour b = c as Behaviour;
            if (b != null) Disable(b);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                StopCoroutines(mb, x => true);
                CancelInvoke(mb, null);
                if (mb.m_Awoken) CallMessage(mb, "OnDestroy", null);
            }
            c.m_Destroyed = true;
            if (c.m_GameObject != null) c.m_GameObject.m_Components.Remove(c);
        }

        // ---- messages ----

        internal static MethodInfo FindMethod(Type type, string name)
        {
            (Type, string) key = (type, name);
            MethodInfo m;
            if (s_Methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethodDefinition) { m = mi; break; }
                if (m != null) break;
            }
            s_Methods[key] = m;
            return m;
        }

        internal static bool CallMessage(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return false;
            Invoke(mb, m, arg);
            return true;
        }

        internal static object CallMessageResult(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            return m == null ? null : Invoke(mb, m, arg);
        }

        private static object Invoke(MonoBehaviour mb, MethodInfo m, object arg)
        {
            try
            {
                return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(owner, routine);
            if (!c.Step()) s_Coroutines.Add(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in s_Coroutines)
                if (c.m_Owner == owner && which(c)) c.m_Done = true;
        }

        internal static void ResumeWaitingOn(AsyncOperation op)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
                if (!c.m_Done && c.WaitsOn(op)) c.Step();
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Done) continue;
                if (c.IsWaitingForEndOfFrame != endOfFrame) continue;
                if (!c.Ready()) continue;
                c.Step();
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string name, float time, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { owner = owner, name = name, due = Time.time + time, repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string name)
        {
            s_Invokes.RemoveAll(e => e.owner == (object)owner && (name == null || e.name == name));
        }
        internal static bool IsInvoking(MonoBehaviour owner, string name)
        {
            return s_Invokes.Exists(e => e.owner == (object)owner && (name == null || e.name == name));
        }
        private static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e)) continue;
                if (e.owner.m_Destroyed) { s_Invokes.Remove(e); continue; }
                if (Time.time < e.due) continue;
                if (e.repeat > 0f) e.due += e.repeat; else s_Invokes.Remove(e);
                CallMessage(e.owner, e.name, null);
            }
        }

        // ---- animation events ----

        private static readonly List<Animator> s_Clips = new List<Animator>();

        internal static void PlayClip(Animator a)
        {
            a.m_EventDue = Time.time + a.clipEventTime;
            if (!s_Clips.Contains(a)) s_Clips.Add(a);
        }

        // The clips whose event is due call it on their object's scripts.
        private static void RunClipEvents()
        {
            foreach (Animator a in s_Clips.ToArray())
            {
                if (a.m_Destroyed || !a.isActiveAndEnabled) { s_Clips.Remove(a); continue; }
                if (Time.time < a.m_EventDue) continue;
                s_Clips.Remove(a);
                // Each played clip sends the single message clipEvent once, clipEventTime seconds
                // after PlayClip, unlike Unity, which fires the animation events stored in the
                // clip at their own times.
                a.m_GameObject.SendMessage(a.clipEvent, null, SendMessageOptions.DontRequireReceiver);
            }
        }

        // ---- the frame ----

        internal static void Frame()
        {
            // This stub's frame has no FixedUpdate, OnGUI or physics step, unlike Unity, which
            // calls FixedUpdate at fixed intervals alongside Update.
            Time.BeginFrame();
            SceneManager.ProcessPending();
            MonoBehaviour[] list = s_Behaviours.ToArray();
            foreach (MonoBehaviour b in list)
            {
                if (b.m_Destroyed || b.m_Started || !b.isActiveAndEnabled || !b.m_Awoken) continue;
                b.m_Started = true;
                IEnumerator r = CallMessageResult(b, "Start", null) as IEnumerator;
                if (r != null) StartCoroutine(b, r);
            }
            foreach (MonoBehaviour b in list)
                if (!b.m_Destroyed && b.m_Started && b.isActiveAndEnabled) CallMessage(b, "Update", null);
            RunInvokes();
            RunClipEvents();
            RunCoroutines(false);
            foreach (Action hook in s_UpdateHooks.ToArray()) hook();
            foreach (MonoBehaviour b in list)
                if (!b.m_Destroyed && b.m_Started && b.isActiveAndEnabled) CallMessage(b, "LateUpdate", null);
            RunCoroutines(true);
            foreach (KeyValuePair<Object, float> d in s_Destroys.ToArray())
            {
                if (d.Value > Time.time) continue;
                s_Destroys.Remove(d);
                if (Object.IsAlive(d.Key)) d.Key.DestroyNow();
            }
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
            Time.EndFrame();
        }

        internal static void Quit()
        {
            // Quitting only sends OnApplicationQuit in this stub, unlike Unity, which then
            // disables and destroys the scene's objects, so no OnDisable or OnDestroy follows
            // here.
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                if (!b.m_Destroyed && b.m_Awoken) CallMessage(b, "OnApplicationQuit", null);
        }
    }
}
