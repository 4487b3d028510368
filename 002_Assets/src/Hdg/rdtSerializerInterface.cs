/*
 * Serializable object contract: binary write and read, plus deserialization through a registry.
 */
using System.IO;

namespace Hdg
{
    public interface rdtSerializerInterface
    {
        object Deserialize(rdtSerializerRegistry registry);
        void Write(BinaryWriter w);
        void Read(BinaryReader r);
    }
}
