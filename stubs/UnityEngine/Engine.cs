// Stand-in for the game engine (UnityEngine): the simulated frame loop (messages by name, coroutines, deferred destroys, posted work).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    internal static class Engine
    {
        internal const float FrameSeconds = 1f / 60f;

        internal static readonly List<GameObject> s_roots = new List<GameObject>();
        internal static readonly HashSet<KeyCode> s_pendingKeys = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> s_downKeys = new HashSet<KeyCode>();
        internal static int s_frameCount;
        internal static double s_time;
        internal static bool s_buildingTemplate;
        internal static bool s_suppressMessages;
        internal static int s_mainThreadId = -1;
        internal static MainThreadContext s_context;

        private static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        private static readonly List<Object> s_pendingDestroy = new List<Object>();
        private static readonly List<KeyValuePair<AsyncOperation, int>> s_operations = new List<KeyValuePair<AsyncOperation, int>>();
        private static readonly Dictionary<(Type, string), MethodInfo> s_messages = new Dictionary<(Type, string), MethodInfo>();
        private static Action s_sceneBuilder;
        private static bool s_sceneLoadPending;
        private static bool s_inEndOfFrame;

        internal static void Start(Action buildStartupScene)
        {
            s_mainThreadId = Thread.CurrentThread.ManagedThreadId;
            s_context = new MainThreadContext();
            SynchronizationContext.SetSynchronizationContext(s_context);
            s_sceneBuilder = buildStartupScene;
            Build();
        }

        private static void Build()
        {
            if (s_sceneBuilder == null)
            {
                return;
            }
            try
            {
                s_sceneBuilder();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        internal static void Frame()
        {
            s_frameCount++;
            // Time moves a fixed 1/60 s per frame, whatever the wall clock does; Unity's time
            // follows the real length of each frame.
            s_time = s_frameCount / 60.0;
            s_downKeys = new HashSet<KeyCode>(s_pendingKeys);
            s_pendingKeys.Clear();
            if (s_context != null)
            {
                s_context.Pump();
            }
            for (int i = s_operations.Count - 1; i >= 0; i--)
            {
                if (s_operations[i].Value <= s_frameCount)
                {
                    s_operations[i].Key.m_isDone = true;
                    s_operations.RemoveAt(i);
                }
            }

            List<MonoBehaviour> behaviours = SceneBehaviours();
            foreach (MonoBehaviour mb in behaviours)
            {
                if (!mb.m_started && IsRunning(mb))
                {
                    mb.m_started = true;
                    IEnumerator routine = Send(mb, "Start") as IEnumerator;
                    if (routine != null)
                    {
                        StartCoroutine(mb, routine);
                    }
                }
            }
            // Only Start, Update and OnGUI are sent during the frame; Unity also sends FixedUpdate
            // and LateUpdate.
            foreach (MonoBehaviour mb in behaviours)
            {
                if (mb.m_started && IsRunning(mb))
                {
                    Send(mb, "Update");
                }
            }

            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.m_done || co.m_endOfFrame >= 0)
                {
                    continue;
                }
                if (!OwnerAlive(co))
                {
                    Finish(co);
                    continue;
                }
                if (s_frameCount < co.m_minFrame || s_time + 1e-6 < co.m_resumeTime)
                {
                    continue;
                }
                if (co.m_waitCoroutine != null && !co.m_waitCoroutine.m_done)
                {
                    continue;
                }
                if (co.m_waitOperation != null && !co.m_waitOperation.isDone)
                {
                    continue;
                }
                Step(co);
            }

            EngineHost.GuiLabels.Clear();
            // OnGUI runs once per frame here; Unity calls it once per GUI event, at least once for
            // layout and once for repaint.
            foreach (MonoBehaviour mb in SceneBehaviours())
            {
                if (IsRunning(mb))
                {
                    Send(mb, "OnGUI");
                }
            }

            // Destroys asked for during the frame are done before the end-of-frame coroutines resume, as the engine does
            // them before rendering; the ones those coroutines ask for are done after them.
            ProcessDestroys();
            s_inEndOfFrame = true;
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.m_done || co.m_endOfFrame < 0 || co.m_endOfFrame > s_frameCount)
                {
                    continue;
                }
                if (!OwnerAlive(co))
                {
                    Finish(co);
                    continue;
                }
                Step(co);
            }
            s_inEndOfFrame = false;

            ProcessDestroys();
            if (s_sceneLoadPending)
            {
                s_sceneLoadPending = false;
                foreach (GameObject root in s_roots.ToArray())
                {
                    if (!root.m_dontDestroyOnLoad)
                    {
                        s_pendingDestroy.Add(root);
                    }
                }
                ProcessDestroys();
                // Every scene load rebuilds the startup scene, whichever one was asked for; Unity
                // loads the scene that was requested.
                Build();
            }
        }

        internal static void RequestSceneLoad()
        {
            s_sceneLoadPending = true;
        }

        // ---- objects and messages ----

        private static bool IsRunning(MonoBehaviour mb)
        {
            return !mb.m_destroyed && mb.m_enabled && mb.m_awoken && mb.m_gameObject.InScene && mb.m_gameObject.activeInHierarchy;
        }

        private static List<MonoBehaviour> SceneBehaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject root in s_roots.ToArray())
            {
                Collect(root, list);
            }
            return list;
        }

        private static void Collect(GameObject go, List<MonoBehaviour> list)
        {
            if (go.m_destroyed || !go.m_activeSelf)
            {
                return;
            }
            foreach (Component c in go.m_components)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    list.Add(mb);
                }
            }
            foreach (Transform child in go.transform.m_children)
            {
                Collect(child.m_gameObject, list);
            }
        }

        // Calls a message by name (private ones and base classes' too); an exception is logged, not thrown.
        internal static object Send(MonoBehaviour mb, string message, params object[] args)
        {
            MethodInfo method = FindMessage(mb.GetType(), message, args.Length);
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(mb, args.Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        private static MethodInfo FindMessage(Type type, string message, int argCount)
        {
            (Type, string) key = (type, message);
            MethodInfo found;
            if (s_messages.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == message && m.GetParameters().Length == argCount && !m.IsGenericMethodDefinition)
                    {
                        found = m;
                        break;
                    }
                }
                if (found != null)
                {
                    break;
                }
            }
            s_messages[key] = found;
            return found;
        }

        internal static void Broadcast(string message, params object[] args)
        {
            foreach (MonoBehaviour mb in SceneBehaviours())
            {
                if (mb.m_awoken && !mb.m_destroyed)
                {
                    Send(mb, message, args);
                }
            }
        }

        // A behaviour on an object active in the scene: Awake, then OnEnable if enabled.
        internal static void Awaken(MonoBehaviour mb)
        {
            if (!mb.m_awoken)
            {
                mb.m_awoken = true;
                Send(mb, "Awake");
            }
            if (mb.m_enabled && !mb.m_onEnableCalled && !mb.m_destroyed && mb.m_gameObject.activeInHierarchy)
            {
                mb.m_onEnableCalled = true;
                Send(mb, "OnEnable");
            }
        }

        internal static void Activate(GameObject go)
        {
            if (go.m_destroyed || !go.m_activeSelf)
            {
                return;
            }
            foreach (Component c in go.m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_destroyed && go.activeInHierarchy)
                {
                    Awaken(mb);
                }
            }
            foreach (Transform child in go.transform.m_children.ToArray())
            {
                Activate(child.m_gameObject);
            }
        }

        internal static void Deactivate(GameObject go)
        {
            if (go.m_destroyed)
            {
                return;
            }
            foreach (Component c in go.m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    Disable(mb);
                }
            }
            foreach (Transform child in go.transform.m_children.ToArray())
            {
                if (child.m_gameObject.m_activeSelf)
                {
                    Deactivate(child.m_gameObject);
                }
            }
        }

        // Its coroutines stop, and OnDisable runs if OnEnable did.
        private static void Disable(MonoBehaviour mb)
        {
            StopCoroutines(mb);
            if (mb.m_onEnableCalled)
            {
                mb.m_onEnableCalled = false;
                Send(mb, "OnDisable");
            }
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (mb.m_destroyed || !mb.m_awoken || !mb.m_gameObject.InScene || !mb.m_gameObject.activeInHierarchy)
            {
                return;
            }
            if (mb.m_enabled && !mb.m_onEnableCalled)
            {
                mb.m_onEnableCalled = true;
                Send(mb, "OnEnable");
            }
            else if (!mb.m_enabled && mb.m_onEnableCalled)
            {
                mb.m_onEnableCalled = false;
                Send(mb, "OnDisable");
            }
        }

        // ---- destroy (deferred to the end of the frame) ----

        internal static void ScheduleDestroy(Object obj)
        {
            if (!s_pendingDestroy.Contains(obj))
            {
                s_pendingDestroy.Add(obj);
            }
        }

        private static void ProcessDestroys()
        {
            while (s_pendingDestroy.Count > 0)
            {
                Object obj = s_pendingDestroy[0];
                s_pendingDestroy.RemoveAt(0);
                if (obj.m_destroyed)
                {
                    continue;
                }
                GameObject go = obj as GameObject;
                if (go != null)
                {
                    DestroyTree(go);
                    Transform t = go.transform;
                    if (t.m_parent != null)
                    {
                        t.m_parent.m_children.Remove(t);
                    }
                    else
                    {
                        s_roots.Remove(go);
                    }
                }
                else if (obj is Transform)
                {
                    // Unity refuses to destroy a Transform and logs an error; here the request is
                    // dropped without a message.
                    continue;
                }
                else if (obj is Component c)
                {
                    DestroyComponent(c);
                    c.m_gameObject.m_components.Remove(c);
                }
                else
                {
                    obj.m_destroyed = true;
                }
            }
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                DestroyComponent(c);
            }
            foreach (Transform child in go.transform.m_children.ToArray())
            {
                if (!child.m_gameObject.m_destroyed)
                {
                    DestroyTree(child.m_gameObject);
                }
            }
            go.m_destroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && !mb.m_destroyed)
            {
                Disable(mb);
                if (mb.m_awoken)
                {
                    Send(mb, "OnDestroy");
                }
            }
            c.m_destroyed = true;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                return null;
            }
            if (owner.m_gameObject == null || !owner.m_gameObject.InScene || !owner.m_gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(owner, routine);
            s_coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutine(Coroutine co)
        {
            if (co != null)
            {
                Finish(co);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.m_owner == owner)
                {
                    Finish(co);
                }
            }
        }

        private static void Finish(Coroutine co)
        {
            co.m_done = true;
            s_coroutines.Remove(co);
        }

        private static bool OwnerAlive(Coroutine co)
        {
            GameObject go = co.m_owner.m_gameObject;
            return !co.m_owner.m_destroyed && go != null && go.InScene && go.activeInHierarchy;
        }

        internal static void RegisterOperation(AsyncOperation op)
        {
            // Every operation is done on the next frame; in Unity it takes as long as the work
            // itself does.
            s_operations.Add(new KeyValuePair<AsyncOperation, int>(op, s_frameCount + 1));
        }

        // Runs the coroutine until it yields something to wait for.
        private static void Step(Coroutine co)
        {
            co.m_minFrame = 0;
            co.m_resumeTime = 0;
            co.m_endOfFrame = -1;
            co.m_waitCoroutine = null;
            co.m_waitOperation = null;
            while (!co.m_done)
            {
                IEnumerator top = co.m_stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(co);
                    return;
                }
                if (co.m_done)
                {
                    return;
                }
                if (!moved)
                {
                    co.m_stack.Pop();
                    if (co.m_stack.Count == 0)
                    {
                        Finish(co);
                        ResumeWaiters(co);
                        return;
                    }
                    continue;
                }
                object yielded = top.Current;
                if (yielded is IEnumerator nested)
                {
                    co.m_stack.Push(nested);
                    continue;
                }
                if (yielded is Coroutine coroutine)
                {
                    if (coroutine.m_done)
                    {
                        continue;
                    }
                    co.m_waitCoroutine = coroutine;
                    return;
                }
                if (yielded is AsyncOperation operation)
                {
                    if (operation.isDone)
                    {
                        continue;
                    }
                    co.m_waitOperation = operation;
                    return;
                }
                if (yielded is WaitForEndOfFrame)
                {
                    co.m_endOfFrame = s_inEndOfFrame || s_frameCount == 0 ? s_frameCount + 1 : s_frameCount;
                    return;
                }
                // Anything else, null and WaitForFixedUpdate included, resumes on the next frame;
                // Unity resumes WaitForFixedUpdate after a physics step.
                co.m_minFrame = s_frameCount + 1;
                if (yielded is WaitForSeconds wait)
                {
                    co.m_resumeTime = s_time + wait.m_seconds;
                }
                return;
            }
        }

        // A coroutine waiting for one that has just ended goes on at once.
        private static void ResumeWaiters(Coroutine ended)
        {
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.m_waitCoroutine == ended && !co.m_done && OwnerAlive(co))
                {
                    Step(co);
                }
            }
        }

        // ---- main-thread work posted from other threads ----

        internal sealed class MainThreadContext : SynchronizationContext
        {
            private readonly ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>> m_queue = new ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>>();

            public override void Post(SendOrPostCallback d, object state)
            {
                m_queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
            }

            internal void Pump()
            {
                int count = m_queue.Count;
                KeyValuePair<SendOrPostCallback, object> item;
                for (int i = 0; i < count && m_queue.TryDequeue(out item); i++)
                {
                    try
                    {
                        item.Key(item.Value);
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
            }
        }
    }
}
