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

        private struct Counter
        {
            public string category;
            public Func<long> read;
            public Counter(string category, Func<long> read)
            {
                this.category = category;
                this.read = read;
            }
        }

        private struct RenderCount
        {
            public long drawcall, setPassCalls, verts, tris;
        }

        private static readonly Dictionary<string, Counter> counters = new Dictionary<string, Counter>
        {
            { "Draw Calls Count", new Counter("Render", () => CountRender().drawcall) },
            { "Batches Count", new Counter("Render", () => CountRender().drawcall) },
            { "SetPass Calls Count", new Counter("Render", () => CountRender().setPassCalls) },
            { "Vertices Count", new Counter("Render", () => CountRender().verts) },
            { "Triangles Count", new Counter("Render", () => CountRender().tris) },
            { "Total Used Memory", new Counter("Memory", () => Profiler.GetTotalAllocatedMemory()) },
            { "Total Reserved Memory", new Counter("Memory", () => Profiler.GetTotalReservedMemory()) },
            { "GC Used Memory", new Counter("Memory", () => GC.GetTotalMemory(false)) },
            { "GC Reserved Memory", new Counter("Memory", () => Profiler.GetMonoHeapSize()) },
            { "System Used Memory", new Counter("Memory", () => Environment.WorkingSet) },
            { "Object Count", new Counter("Memory", () => Resources.FindObjectsOfTypeAll(typeof(Object)).Length) },
            { "GameObject Count", new Counter("Memory", () => Resources.FindObjectsOfTypeAll(typeof(GameObject)).Length) },
            { "Asset Count", new Counter("Memory", () => CountAssets(Resources.FindObjectsOfTypeAll(typeof(Object)))) },
            { "Texture Count", new Counter("Memory", () => Resources.FindObjectsOfTypeAll(typeof(Texture)).Length) },
            { "Mesh Count", new Counter("Memory", () => Resources.FindObjectsOfTypeAll(typeof(Mesh)).Length) },
            { "Material Count", new Counter("Memory", () => Resources.FindObjectsOfTypeAll(typeof(Material)).Length) },
            { "AnimationClip Count", new Counter("Memory", () => Resources.FindObjectsOfTypeAll(typeof(AnimationClip)).Length) },
            { "AudioClip Count", new Counter("Memory", () => Resources.FindObjectsOfTypeAll(typeof(AudioClip)).Length) },
            { "Main Thread", new Counter("Internal", () => (long)(Time.unscaledDeltaTime * 1e9)) },
        };

        private static readonly Dictionary<string, Func<long>> recorders = new Dictionary<string, Func<long>>();

        private static int lastFrame = -1;
        private static float lastTime;
        private static float lastFps;

        public static void CreateRecorder(string category, string name)
        {
            if (!enabled)
            {
                return;
            }
            Counter counter;
            if (name == null || !counters.TryGetValue(name, out counter) || counter.category != category)
            {
                Debug.LogWarning(string.Format("[Sample] no counter {0}/{1}", category, name));
                return;
            }
            recorders[name] = counter.read;
        }

        public static void DisposeRecorder(string name)
        {
            if (name != null)
            {
                recorders.Remove(name);
            }
        }

        // 没建过的计数器同Unity无效的ProfilerRecorder，值为0
        public static long GetValue(string name)
        {
            Func<long> read;
            if (!enabled || name == null || !recorders.TryGetValue(name, out read))
            {
                return 0;
            }
            return read();
        }

        public static Stats GetStats()
        {
            Stats stats = new Stats();
            RenderCount rc = CountRender();
            stats.drawcall = rc.drawcall;
            stats.setPassCalls = rc.setPassCalls;
            stats.verts = rc.verts;
            stats.tris = rc.tris;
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
                if (!(all[i] is GameObject) && !(all[i] is Component))
                {
                    count++;
                }
            }
            return count;
        }

        // 已加载场景里可见的渲染器：每个材质一次draw call，不同材质数算SetPass
        private static RenderCount CountRender()
        {
            RenderCount rc = new RenderCount();
            HashSet<Material> passes = new HashSet<Material>();
            Object[] renderers = Resources.FindObjectsOfTypeAll(typeof(Renderer));
            for (int i = 0; i < renderers.Length; i++)
            {
                Renderer r = (Renderer)renderers[i];
                if (!r.isVisible || !r.gameObject.scene.isLoaded)
                {
                    continue;
                }
                Mesh mesh = null;
                SkinnedMeshRenderer smr = r as SkinnedMeshRenderer;
                if (smr != null)
                {
                    mesh = smr.sharedMesh;
                }
                else
                {
                    MeshFilter mf = r.GetComponent<MeshFilter>();
                    if (mf != null)
                    {
                        mesh = mf.sharedMesh;
                    }
                }
                Material[] mats = r.sharedMaterials;
                for (int j = 0; j < mats.Length; j++)
                {
                    if (mats[j] == null)
                    {
                        continue;
                    }
                    rc.drawcall++;
                    passes.Add(mats[j]);
                }
                if (mesh != null)
                {
                    rc.verts += mesh.vertexCount;
                    rc.tris += mesh.triangles.Length / 3;
                }
            }
            rc.setPassCalls = passes.Count;
            return rc;
        }
    }
}
