// Stand-in for Unity's Android bridge: no Java here; a small registry of Java-side classes that the host or a test fills (AndroidJavaClass.Register), objects whose calls go to a handler, fields kept in dictionaries; an unregistered class logs and answers default.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject : IDisposable
    {
        // The Java side of one object: (method, args) -> result.
        readonly Func<string, object[], object> calls;
        readonly Dictionary<string, object> fields;
        internal readonly string className;

        /// <summary>
        /// Unity's constructor takes a Java class name and constructor arguments; here the object
        /// is just the given handler.
        /// </summary>
        public AndroidJavaObject(Func<string, object[], object> javaSide, string className = "java.lang.Object")
        {
            calls = javaSide; fields = new Dictionary<string, object>(); this.className = className;
        }
        internal AndroidJavaObject(string className, Dictionary<string, object> fields) { this.className = className; this.fields = fields; }
        internal virtual Func<string, object[], object> Handler => calls;

        public void Call(string methodName, params object[] args) => Invoke(methodName, args);
        public T Call<T>(string methodName, params object[] args) => As<T>(Invoke(methodName, args));
        /// <summary>
        /// A field never set gives default here, where Unity throws for a field the Java object
        /// lacks.
        /// </summary>
        public T Get<T>(string fieldName) => fields.TryGetValue(fieldName, out var v) ? As<T>(v) : default;
        public void Set<T>(string fieldName, T val) => fields[fieldName] = val;
        /// <summary>
        /// Releases nothing here; Unity's Dispose frees the Java-side reference.
        /// </summary>
        public virtual void Dispose() { }

        object Invoke(string methodName, object[] args)
        {
            var h = Handler;
            if (h != null) return h(methodName, args ?? Array.Empty<object>());
            // Here a call with no handler only logs and gives null or default; Unity throws for a
            // class or method Java does not have.
            Debug.Log($"[AndroidJava] no Java class {className} here: {methodName} not called");
            return null;
        }

        internal static T As<T>(object v)
        {
            if (v is T t) return t;
            if (v == null) return default;
            if (typeof(T) == typeof(string)) return (T)(object)v.ToString();
            return (T)Convert.ChangeType(v, typeof(T));
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        // Registered Java classes: their static calls and static fields.
        static readonly Dictionary<string, (Func<string, object[], object> calls, Dictionary<string, object> fields)> registry =
            new Dictionary<string, (Func<string, object[], object>, Dictionary<string, object>)>();

        public static void Register(string className, Func<string, object[], object> staticCalls)
        {
            lock (registry) registry[className] = (staticCalls, Entry(className).fields);
        }
        public static void Unregister(string className) { lock (registry) registry.Remove(className); }

        static (Func<string, object[], object> calls, Dictionary<string, object> fields) Entry(string className)
        {
            lock (registry)
            {
                if (!registry.TryGetValue(className, out var e)) registry[className] = e = (null, new Dictionary<string, object>());
                return e;
            }
        }

        public AndroidJavaClass(string className) : base(className, Entry(className).fields) { }
        internal override Func<string, object[], object> Handler => Entry(className).calls;
        public new void CallStatic(string methodName, params object[] args) => Call(methodName, args);
        public new T CallStatic<T>(string methodName, params object[] args) => Call<T>(methodName, args);
        public new T GetStatic<T>(string fieldName) => Get<T>(fieldName);
        public new void SetStatic<T>(string fieldName, T val) => Set(fieldName, val);
    }

    public class AndroidJavaProxy
    {
        public readonly AndroidJavaClass javaInterface;
        public AndroidJavaProxy(string javaInterface) : this(new AndroidJavaClass(javaInterface)) { }
        public AndroidJavaProxy(AndroidJavaClass javaInterface) { this.javaInterface = javaInterface; }

        // The Java side calls the interface: dispatched by name and argument count to the proxy's public methods.
        public virtual object Invoke(string methodName, object[] args)
        {
            args ??= Array.Empty<object>();
            var m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
            if (m == null) throw new Exception($"No such proxy method: {GetType().Name}.{methodName}({args.Length} args)");
            var ps = m.GetParameters();
            var conv = args.Select((a, i) => a == null || ps[i].ParameterType.IsInstanceOfType(a) ? a : Convert.ChangeType(a, ps[i].ParameterType)).ToArray();
            return m.Invoke(this, conv);
        }
    }
}
