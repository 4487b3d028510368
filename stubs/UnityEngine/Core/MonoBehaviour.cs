// Stand-in for UnityEngine.MonoBehaviour with its coroutines and Invoke, and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class MonoBehaviour : Behaviour
    {
        internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour owner, string method, float at)> s_Invokes = new List<(MonoBehaviour, string, float)>();

        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine) => Begin(routine);
        Coroutine Begin(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_Dead || !m_GameObject.activeInHierarchy) { Debug.LogError($"Coroutine couldn't be started because the the game object '{name}' is inactive!"); return null; }
            var co = new Coroutine { m_Owner = this, m_Root = routine };
            co.m_Stack.Push(routine);
            s_Coroutines.Add(co);
            co.Advance();
            return co;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null && routine.m_Owner == this) routine.Finish(); }
        public void StopCoroutine(IEnumerator routine) { foreach (var co in s_Coroutines.ToArray()) if (co.m_Owner == this && co.m_Root == routine) co.Finish(); }
        public void StopAllCoroutines() { foreach (var co in s_Coroutines.ToArray()) if (co.m_Owner == this) co.Finish(); }

        public void Invoke(string methodName, float time) => s_Invokes.Add((this, methodName, Time.time + time));

        internal static void RunInvokes()
        {
            foreach (var inv in s_Invokes.ToArray())
            {
                if (inv.at > Time.time || inv.owner.m_GameObject.m_Dead || !inv.owner.m_GameObject.InScene) continue; // as Unity: also on an inactive object
                s_Invokes.Remove(inv);
                var m = Lifecycle.Method(inv.owner.GetType(), inv.method);
                if (m == null) Debug.LogError($"Trying to Invoke method: {inv.owner.GetType().Name}.{inv.method} couldn't be called.");
                else Lifecycle.Call(inv.owner, m, null);
            }
        }

        internal static void RunCoroutines(bool endOfFrame)
        {
            foreach (var co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (co.m_Owner.m_Dead || !co.m_Owner.m_GameObject.activeInHierarchy) { co.Finish(); continue; }
                if (co.Ready(endOfFrame)) { co.m_Wait = null; co.Advance(); }
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }
    }

    public partial class YieldInstruction { }

    // A running coroutine: a stack of nested enumerators and what its top one waits for.
    public sealed partial class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Root;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Wait;
        internal float m_ResumeAt;
        internal int m_YieldFrame;
        internal bool m_Done;

        internal void Finish() { m_Done = true; m_Stack.Clear(); }

        internal bool Ready(bool endOfFrame)
        {
            if (m_Wait is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || Time.frameCount <= m_YieldFrame) return false;
            return m_Wait switch
            {
                WaitForSeconds _ => Time.time >= m_ResumeAt,
                AsyncOperation op => op.isDone,
                Coroutine c => c.m_Done,
                _ => true,
            };
        }

        internal void Advance()
        {
            while (!m_Done)
            {
                var top = m_Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e, m_Owner); Finish(); return; }
                if (m_Done) return;
                if (!more) { m_Stack.Pop(); if (m_Stack.Count == 0) { Finish(); return; } continue; }
                var cur = top.Current;
                if (cur is IEnumerator nested) { m_Stack.Push(nested); continue; }
                if (cur is Coroutine c && c.m_Done) continue;
                m_Wait = cur;
                m_YieldFrame = Time.frameCount;
                if (cur is WaitForSeconds ws) m_ResumeAt = Time.time + ws.m_Seconds;
                return;
            }
        }
    }

    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }
    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed partial class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => !m_Predicate();
    }
    public sealed partial class WaitForEndOfFrame : YieldInstruction { }

    public partial class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
        internal void Finish() { progress = 1f; isDone = true; }
    }
}
