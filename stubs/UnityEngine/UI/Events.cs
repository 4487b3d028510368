// Stand-in for Unity's UnityEngine.Events (UnityEvent, UnityAction): real listener lists, invoked in order.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        protected readonly List<Delegate> listeners = new List<Delegate>();
        protected void Add(Delegate d) { if (d != null) listeners.Add(d); }
        public void RemoveAllListeners() => listeners.Clear();
        protected IEnumerable<T> Each<T>() where T : Delegate { foreach (var d in listeners.ToArray()) yield return (T)d; }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => Add(call);
        public void Invoke() { foreach (var a in Each<UnityAction>()) a(); }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => Add(call);
        public void Invoke(T0 arg0) { foreach (var a in Each<UnityAction<T0>>()) a(arg0); }
    }
}
