// Stand-in for the Unity engine's player loop (a host program, not rebuilt here): messages sent by
// name, frames, time and coroutines. Player.Frame is the one entry for the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Player
    {
        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static List<Action> nextFrame = new List<Action>();
        private static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>
        /// Runs one frame of the given length: actions queued for it, pending Starts, Updates, then
        /// the coroutines whose wait is over.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.frame++;
            Time.clock += seconds;
            Time.deltaTime = seconds;
            var queued = nextFrame;
            nextFrame = new List<Action>();
            foreach (var action in queued) action();
            foreach (var b in behaviours.ToArray())
            {
                if (b.started || !b.awoken || !b.isActiveAndEnabled) continue;
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in behaviours.ToArray())
                if (b.started && b.isActiveAndEnabled) Send(b, "Update");
            foreach (var c in coroutines.ToArray())
                if (coroutines.Contains(c) && c.Ready()) c.Step();
        }

        internal static void NextFrame(Action action)
        {
            nextFrame.Add(action);
        }

        internal static void Activate(Behaviour b)
        {
            if (!b.gameObject.activeInHierarchy) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnEnable");
        }

        internal static void Deactivate(Behaviour b)
        {
            coroutines.RemoveAll(c => c.owner == b);
            if (b.awoken && b.enabled) Send(b, "OnDisable");
        }

        internal static void Send(Component c, string message)
        {
            var method = FindMethod(c.GetType(), message, 0);
            if (method != null) Invoke(method, c, null);
        }

        // The most derived method of that name, private ones included; parameterCount -1 takes any.
        internal static MethodInfo FindMethod(Type type, string name, int parameterCount)
        {
            if (messages.TryGetValue((type, name, parameterCount), out var found)) return found;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var t = type; t != null && found == null; t = t.BaseType)
                foreach (var m in t.GetMethods(flags))
                    if (m.Name == name && m.GetParameters().Length <= 1 && (parameterCount < 0 || m.GetParameters().Length == parameterCount))
                    {
                        found = m;
                        break;
                    }
            messages[(type, name, parameterCount)] = found;
            return found;
        }

        internal static void Invoke(MethodInfo method, object target, object[] args)
        {
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            c.Step();
            return c;
        }

        internal static void Finish(Coroutine c)
        {
            c.done = true;
            coroutines.Remove(c);
        }
    }

    public static class Time
    {
        internal static double clock;
        internal static int frame;

        public static float time
        {
            get { return (float)clock; }
        }

        public static float deltaTime { get; internal set; }
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        private double resumeAt;
        private int resumeFrame;
        private Coroutine waitingFor;

        internal bool Ready()
        {
            if (waitingFor != null) return waitingFor.done;
            return Time.frame >= resumeFrame && Time.clock + 1e-6 >= resumeAt;
        }

        internal void Step()
        {
            waitingFor = null;
            if (!routine.MoveNext())
            {
                Player.Finish(this);
                return;
            }
            resumeAt = Time.clock;
            resumeFrame = Time.frame + 1;
            if (routine.Current is WaitForSeconds wait) resumeAt += wait.seconds;
            else if (routine.Current is Coroutine nested && !nested.done) waitingFor = nested;
        }
    }
}
