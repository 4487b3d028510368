// Stand-in for Hdg Remote Debug's rdtSerializerRegistry: the type rdtSerializerInterface names; nothing of it is called.
namespace Hdg
{
    public class rdtSerializerRegistry
    {
    }
}
