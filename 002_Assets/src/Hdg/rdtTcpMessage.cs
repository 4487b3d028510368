/*
 * TCP message contract that writes itself to and reads itself from a binary stream.
 */
using System.IO;

namespace Hdg
{
    public interface rdtTcpMessage
    {
        void Write(BinaryWriter w);
        void Read(BinaryReader r);
    }
}
