/*
 * GetStats builds a Stats snapshot by scanning every loaded object and reading Profiler, GC and
 * process memory. CreateRecorder and DisposeRecorder only maintain a set of names. GetValue
 * answers a registered name from one of three memory sources. The frame-rate state lives in static
 * fields shared by all callers, so each GetStats call measures from the previous one, whoever made
 * it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Profiling;
using Object = UnityEngine.Object;

namespace daldarel
{
    // 性能快照(Lua: daldarel.Sample.GetStats())，内存单位MB(monoMems为字节)
    public struct Stats
    {
        public long drawcall;
        public long verts;
        public long tris;
        public long setPassCalls;
        public float usedMems;
        public float systemUsedMems;
        public long assetCount;
        public long objectCount;
        public float fps;
        public long monoMems;
    }

    // 按名字取的性能计数器(同Unity ProfilerRecorder的统计名)，以及整体性能快照
    public class Sample
    {
        // 关闭时不建计数器，GetValue返回0
        public static bool enabled = true;

        private const float MB = 1024f * 1024f;

        /// <summary>
        /// Only the names are kept, and the category argument is ignored. Registering a name twice
        /// has the same effect as once, and a single DisposeRecorder removes it.
        /// </summary>
        private static readonly HashSet<string> recorders = new HashSet<string>();

        private static int lastFrame = -1;
        private static float lastTime;
        private static float lastFps;

        public static void CreateRecorder(string category, string name)
        {
            // Names are not added while disabled. If enabled is turned back on later, GetValue
            // still returns 0 for such a name until CreateRecorder is called again.
            if (enabled && name != null)
            {
                recorders.Add(name);
            }
        }

        public static void DisposeRecorder(string name)
        {
            if (name != null)
            {
                recorders.Remove(name);
            }
        }

        // 这里有的是内存计数器；没建过的或别的计数器同Unity无效的ProfilerRecorder，值为0
        public static long GetValue(string name)
        {
            if (!enabled || name == null || !recorders.Contains(name))
            {
                return 0;
            }
            // All three values are in bytes. "GC Used Memory" does not force a collection, and
            // "System Used Memory" is the process working set.
            switch (name)
            {
                case "Total Used Memory": return Profiler.GetTotalAllocatedMemory();
                case "GC Used Memory": return GC.GetTotalMemory(false);
                case "System Used Memory": return Environment.WorkingSet;
                default: return 0;
            }
        }

        public static Stats GetStats()
        {
            Stats stats = new Stats();
            // Scans every loaded object, including assets and inactive objects, so the cost grows
            // with everything in memory.
            Object[] all = Resources.FindObjectsOfTypeAll(typeof(Object));
            stats.objectCount = all.Length;
            stats.assetCount = CountAssets(all);
            stats.usedMems = Profiler.GetTotalAllocatedMemory() / MB;
            stats.systemUsedMems = Environment.WorkingSet / MB;
            stats.monoMems = GC.GetTotalMemory(false);
            stats.fps = GetFps();
            return stats;
        }

        // 距上次取样的平均帧率(按游戏的不缩放时钟，同ShowDebugInfo)；第一次按上一帧的时长算
        private static float GetFps()
        {
            int frame = Time.frameCount;
            float now = Time.unscaledTime;
            if (lastFrame < 0)
            {
                lastFps = Time.unscaledDeltaTime > 0f ? 1f / Time.unscaledDeltaTime : 0f;
            }
            else if (frame > lastFrame && now > lastTime)
            {
                // Example: 120 frames over 2 seconds of unscaled time gives 60. If no frame or no
                // time has passed since the last call, the previous value is returned.
                lastFps = (frame - lastFrame) / (now - lastTime);
            }
            lastFrame = frame;
            lastTime = now;
            return lastFps;
        }

        // 不计GameObject和组件的已加载对象
        private static long CountAssets(Object[] all)
        {
            long count = 0;
            for (int i = 0; i < all.Length; i++)
            {
                // Anything loaded that is neither a GameObject nor a Component counts, such as
                // textures, meshes, materials and clips.
                if (!(all[i] is GameObject) && !(all[i] is Component))
                {
                    count++;
                }
            }
            return count;
        }
    }
}
