// Stand-in for Hdg Remote Debug's rdtSerializerRegistry: a dictionary from a type to the serializer that wraps its values.
using System;
using System.Collections.Generic;

namespace Hdg
{
    public class rdtSerializerRegistry
    {
        readonly Dictionary<Type, Func<object, rdtSerializerInterface>> serializers = new Dictionary<Type, Func<object, rdtSerializerInterface>>();
        public void Register(Type type, Func<object, rdtSerializerInterface> make) => serializers[type] = make;
        public rdtSerializerInterface Serialize(object o) => o != null && serializers.TryGetValue(o.GetType(), out var make) ? make(o) : null;
    }
}
