/*
 * Empty structs with explicit sizes of 64 and 60 bytes, used as padding so that fields fall on
 * separate cache lines.
 */
using System.Runtime.InteropServices;

namespace Misc
{
    // 缓存行填充，避免多个线程频繁写的字段落在同一缓存行(伪共享)。缓存行按64字节算。
    // CacheLineFiller0: 整行；CacheLineFiller4: 后面紧跟一个4字节int，所以补足64-4字节。
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    public struct CacheLineFiller0
    {
    }

    [StructLayout(LayoutKind.Explicit, Size = 60)]
    public struct CacheLineFiller4
    {
    }
}
