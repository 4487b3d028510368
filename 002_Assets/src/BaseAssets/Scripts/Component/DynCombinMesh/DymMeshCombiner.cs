/*
 * Splits the static meshes under chosen roots into square ground cells, then builds combined
 * meshes only for the 3x3 cells around a followed transform. Start scans the hierarchy once. It
 * buckets each active MeshFilter object by the cell of its pivot's x/z, then within a cell by
 * shared material and lightmap index, and keeps groups of two or more in mArea. Each frame Update
 * queues newly visible cells in a ring buffer and releases cells that left the window. A single
 * endless coroutine takes queued cells and builds one vertex-limited chunk per frame, hiding the
 * source renderers. DymAreaPool and DymMeshPool recycle the chunk GameObjects and the scratch
 * meshes.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using UnityEngine;

public class DymMeshCombiner : MonoBehaviour
{
    /// <summary>
    /// World units per cell on x and z. Start copies it into mArea and SeparationMesh copies it
    /// into its scan grid, so both grids produce the same cell keys.
    /// </summary>
    public int blockSize = 30;
    /// <summary>
    /// Transforms in this set are left out of combining by SeparationMesh, so their renderers are
    /// never touched. The set is read only during that one pass and is then cleared.
    /// </summary>
    public HashSet<Transform> bigObj = new HashSet<Transform>();

    /// <summary>
    /// Its x/z position picks the 3x3 cell window each frame; while it is null Update returns
    /// before doing anything.
    /// </summary>
    public Transform followPlayer;

    /// <summary>
    /// Parent of every per-cell area object. Start creates it at the origin and nothing moves it,
    /// which matters because combined vertices are baked in world space.
    /// </summary>
    private GameObject _root;

    //合并后的Mesh
    private Dictionary<int, CombinedMeshArea> mMeshs = new Dictionary<int, CombinedMeshArea>();

    /// <summary>
    /// Cell key to material/lightmap groups ready for combining. It is filled once by
    /// SeparationMesh and only read afterwards.
    /// </summary>
    private LGrid2d<MeshComponentList> mArea = new LGrid2d<MeshComponentList>();

    /// <summary>
    /// 用于检测需要释放的块
    /// </summary>
    private MeshKeyArray mAreaNewList = new MeshKeyArray();
    /// <summary>
    /// Keys recorded in the previous frame. Update swaps it with mAreaNewList, so
    /// RemoveAreaOutOfView can compare last frame's window with this one.
    /// </summary>
    private MeshKeyArray mAreaOldList = new MeshKeyArray();

    /// <summary>
    /// Static, so it is shared by every combiner instance and holds whatever the last instance that
    /// ran Update wrote.
    /// </summary>
    public static Vector2 centerPosition = Vector2.zero;

    DymAreaPool mTempAreaPool = new DymAreaPool();

    DymMeshPool mTempMeshPool = new DymMeshPool();

    /// <summary>
    /// Compared against the last frame's deltaTime in milliseconds. For example, deltaTime 0.05
    /// gives 50 &gt; 45, and in the AUTO_JUMP_FRAME modes the coroutine waits one extra frame
    /// before it starts a cell.
    /// </summary>
    public int JumpFrameLimit = 45;

    /// <summary>
    /// When true, candidate renderers are disabled during the scan, and released cells do not turn
    /// their sources back on; single-mesh groups are re-enabled at once because they are never
    /// combined.
    /// </summary>
    public bool hideOutOfView;

    /// <summary>
    /// When true, Update overwrites followPlayer every frame with
    /// daldarel.CameraFollow.Instance.cameraPivot.
    /// </summary>
    public bool bAutoBindToCharactorControl;

    /// <summary>
    /// The code tests these values by equality, not as bit flags. The SMALL_MAX_SIZE modes lower
    /// the per-chunk vertex limit, and the AUTO_JUMP_FRAME modes allow the slow-frame wait.
    /// </summary>
    [Serializable]
    public enum RunningType { NORMAL = 0, AUTO_JUMP_FRAME = 1, SMALL_MAX_SIZE = 2, SMALL_MAX_SIZE_AND_AUTO_JUMP_FRAME = 4 };

    public RunningType mRunningType;

    /// <summary>
    /// Fixed nine slots, one for each cell of the 3x3 window that Update scans; Count is the number
    /// of slots in use.
    /// </summary>
    private class MeshKeyArray
    {
        public int Count = 0;
        public int[] keys = new int[9];
    }

    public Dictionary<int, int> test = new Dictionary<int, int>();


    /// <summary>
    /// Roots to scan; when it is null or empty, this object is scanned instead. SeparationMesh sets
    /// it to null after use.
    /// </summary>
    public Transform[] rootList;

    /// <summary>
    /// One queued cell: its area record, the groups to combine and its grid key.
    /// </summary>
    private class DymCombinList {
        public CombinedMeshArea _mesh_area;
        public List<MeshComponentList> _conbinedMeshComponent;
        public int key;
    }

    /// <summary>
    /// Starting capacity of the load queue; InsertLoadingArea doubles the array when it is full.
    /// </summary>
    private const int MAX_LOADING_COUNT = 10;
    /// <summary>
    /// Ring buffer. mLoadingCurPosition is the next slot to read, mLoadingInserPosition the next
    /// slot to write, and mLoadingCount the number of queued entries.
    /// </summary>
    private DymCombinList[] mLoadingList;
    private int mLoadingCount = 0;
    private int mLoadingInserPosition = 0;
    private int mLoadingCurPosition = 0;

    /// <summary>
    /// 初始化动态合并负载均衡队列
    /// </summary>
    void InitDymLoadingList() {
        // Every slot is created up front, so an insert only overwrites fields and never allocates.
        mLoadingList = new DymCombinList[MAX_LOADING_COUNT];
        for (int i=0;i < MAX_LOADING_COUNT; i++) {
            mLoadingList[i] = new DymCombinList();
        }
    }

    /// <summary>
    /// 获取下一个可用地的动态合并负载均衡队列
    /// </summary>
    /// <returns></returns>
    DymCombinList GetNextLoadingArea() {
        // Returns the slot object itself, which stays in the ring. A later insert can overwrite
        // it, so the caller must read its fields before queuing more; null means the queue is
        // empty.
        DymCombinList tempList = null;
        if (mLoadingCount > 0) {
            tempList = mLoadingList[mLoadingCurPosition];
            mLoadingCurPosition++;
            mLoadingCount--;
            mLoadingCurPosition %= mLoadingList.Length;
        }
        return tempList;
    }

    /// <summary>
    /// 插入
    /// </summary>
    void InsertLoadingArea(CombinedMeshArea _mesh_area, List<MeshComponentList> _conbinedMeshComponent,int key) {
        // When full, the entries are copied in read order into an array twice the size. Example:
        // 10 slots with the read position at 7 become slots 0..9 holding old 7,8,9,0..6, with
        // reads restarting at 0 and writes at 10.
        if (mLoadingCount == mLoadingList.Length) {
            DymCombinList[] tempList = new DymCombinList[mLoadingList.Length * 2];
            for (int i = 0; i < tempList.Length; i++) {
                tempList[i] = i < mLoadingCount ? mLoadingList[(mLoadingCurPosition + i) % mLoadingList.Length] : new DymCombinList();
            }
            mLoadingList = tempList;
            mLoadingCurPosition = 0;
            mLoadingInserPosition = mLoadingCount;
        }
        mLoadingList[mLoadingInserPosition]._mesh_area = _mesh_area;
        mLoadingList[mLoadingInserPosition]._conbinedMeshComponent = _conbinedMeshComponent;
        mLoadingList[mLoadingInserPosition].key = key;
        mLoadingInserPosition++;
        mLoadingInserPosition %= mLoadingList.Length;
        mLoadingCount++;
    }

    void SwitchAndClearNewList()
    {
        // Swapping reuses both arrays, so no allocation happens per frame; the list that was
        // cleared last frame is the one reset here.
        MeshKeyArray tempArray = mAreaOldList;
        mAreaOldList = mAreaNewList;
        mAreaNewList = tempArray;
        mAreaNewList.Count = 0;
    }

    void AddToNewList(int key)
    {
        // No bounds check. This relies on Update adding each of at most nine window cells once per
        // frame.
        mAreaNewList.keys[mAreaNewList.Count] = key;
        mAreaNewList.Count++;
    }

    void BeginSample(string str)
    {
    }

    void EndSample()
    {
    }

    void SeparationMesh()
    {
        // Builds mArea from the scene.
        Dictionary<Material, Dictionary<int, List<MeshComponent>>> temp = new Dictionary<Material, Dictionary<int, List<MeshComponent>>>();

        Stopwatch sw = new Stopwatch();
        sw.Start();

        // First pass: a temporary grid of single meshes keyed by their pivot's x/z cell.
        LGrid2d<MeshComponent> tempMesh = new LGrid2d<MeshComponent>();
        tempMesh.blockSize = blockSize;
        Stack<GameObject> tempTrans = new Stack<GameObject>();
        if (null == rootList || rootList.Length == 0)
        {
            tempTrans.Push(gameObject);
        }
        else
        {
            for (int i=0;i< rootList.Length;i++)
            {
                tempTrans.Push(rootList[i].gameObject);
            }
            // Cleared so the roots are not used again.
            rootList = null;
        }
        int tempBlockSize = blockSize;

        Vector3 tempDir0 = new Vector3(1, 0, 0);
        Vector3 tempDir1 = new Vector3(0, 0, 1);

        while (tempTrans.Count>0)
        {
            var tempTran = tempTrans.Pop();
            // An inactive object is skipped together with its whole subtree, because its children
            // are pushed only after this check.
            if (!tempTran.activeInHierarchy)
                continue;
            var tempFilter = tempTran.GetComponent<MeshFilter>();
            var tempRender = tempTran.GetComponent<MeshRenderer>();
            // Any object with a MeshFilter is treated as a candidate and is assumed to also carry
            // a MeshRenderer.
            if (null != tempFilter)
            {
                MeshComponent mc = new MeshComponent();
                mc._filder = tempFilter;
                mc._render = tempRender;

                var box = tempRender.bounds;

                float maxSize = Mathf.Max(box.size.x, Mathf.Abs(box.size.z));

                if (!bigObj.Contains(tempTran.transform))
                {
                    // Hidden for now; the object shows again only through combining or through the
                    // single-mesh branch below.
                    if (hideOutOfView)
                    {
                        tempRender.enabled = false;
                    }

                    // Bucketed by pivot position, not bounds, so a large mesh belongs to exactly
                    // one cell.
                    tempMesh.Add(mc, tempTran.transform.position.x, tempTran.transform.position.z);
                }
            }
           
            int childCount = tempTran.transform.childCount;
            for (int i = 0; i < childCount; i++)
            {
                tempTrans.Push(tempTran.transform.GetChild(i).gameObject);
            }
        }


        // Second pass: split each cell's meshes by material, then by lightmap index, because one
        // combined mesh can use only one material and one lightmap.
        foreach (var item in tempMesh.cells)
        {
            var tempCell = item.Value;
            //Material-MeshList
            Dictionary<Material, List<MeshComponent>> tempMaterialMesh = new Dictionary<Material, List<MeshComponent>>();

            Stack<GameObject> _tempTrans = new Stack<GameObject>();
            //通过不同的Material划分列表
            for (int i = 0, j = tempCell.Count; i < j; i++)
            {
                var tempItem = tempCell[i];
                List<MeshComponent> tempComponentList;
                // Keyed by sharedMaterial, which is only the renderer's first material.
                if (!tempMaterialMesh.TryGetValue(tempItem._render.sharedMaterial, out tempComponentList))
                {
                    tempComponentList = new List<MeshComponent>();
                    tempMaterialMesh[tempItem._render.sharedMaterial] = tempComponentList;
                }
                tempComponentList.Add(tempItem);
            }

            //合并相同Material且Lightmap索引相同的Mesh,生成相应的块
            foreach (var tempMaterialItem in tempMaterialMesh)
            {
                Dictionary<int, List<MeshComponent>> tempLightmapMesh = new Dictionary<int, List<MeshComponent>>();
                for (int i = 0, j = tempMaterialItem.Value.Count; i < j; i++)
                {
                    List<MeshComponent> tempComponentList;
                    if (!tempLightmapMesh.TryGetValue(tempMaterialItem.Value[i]._render.lightmapIndex, out tempComponentList))
                    {
                        tempComponentList = new List<MeshComponent>();
                        tempLightmapMesh[tempMaterialItem.Value[i]._render.lightmapIndex] = tempComponentList;
                    }
                    tempComponentList.Add(tempMaterialItem.Value[i]);
                }


                foreach (var tempLightmapMeshItem in tempLightmapMesh)
                {
                    int tempCount0 = tempLightmapMeshItem.Value.Count;
                    // Only groups of two or more are combined. A lone mesh keeps its own renderer
                    // and is re-enabled if it was hidden above.
                    if (tempCount0 > 1)
                    {
                        var tempMeshList = new MeshComponentList();
                        tempMeshList._material = tempMaterialItem.Key;
                        tempMeshList._lightmapIndex = tempLightmapMeshItem.Key;
                        tempMeshList._meshs = tempLightmapMeshItem.Value;
                        // Reuses the scan grid's key. This is valid because both grids share
                        // blockSize.
                        mArea.AddByKey(tempMeshList, item.Key);
                    }
                    else
                    {
                        if (hideOutOfView)
                        {
                            tempLightmapMeshItem.Value[0]._render.enabled = true;
                        }
                    }
                }
            }

        }

        // The exclusions are needed only for this pass.
        bigObj.Clear();
        sw.Stop();
    }


    IEnumerator ConbineMeshDynCoroutineEx(DymAreaPool tempAreaPool)
    {
        // Runs for the life of the component and polls the queue once per frame when the queue is
        // empty.
        while (true)
        {
            var tempList = GetNextLoadingArea();
            if (tempList == null) {
                yield return null;
                continue;
            }
            var _mesh_area = tempList._mesh_area;
            var _conbinedMeshComponent = tempList._conbinedMeshComponent;
            var key = tempList.key;
            // Each cell gets its own parent under _root, named with its decoded grid coordinates,
            // so the whole cell can be destroyed at once.
            GameObject area = new GameObject();
            _mesh_area.areaRoot = area;
            area.name = "Area " + mArea.GetDebugKeyInfor(key);
            area.transform.parent = _root.transform;
            // If the previous frame was slow, the AUTO_JUMP_FRAME modes wait one frame before
            // building.
            if ((int)(Time.deltaTime * 1000.0f) > JumpFrameLimit)
            {
                if (mRunningType == RunningType.AUTO_JUMP_FRAME || mRunningType == RunningType.SMALL_MAX_SIZE_AND_AUTO_JUMP_FRAME)
                {
                    yield return null;
                }
            }
            int id = 0;
            // 65535 is the vertex ceiling of a 16-bit index buffer. The small modes use 65535*2/3
            // = 43690.
            int limit = 65535;
            if (mRunningType == RunningType.SMALL_MAX_SIZE || mRunningType == RunningType.SMALL_MAX_SIZE_AND_AUTO_JUMP_FRAME)
            {
                limit = limit * 2 / 3;
            }
            int combineMeshListCount = _conbinedMeshComponent.Count;
            for (int i = 0; i < combineMeshListCount; i++)
            {
                var tempMeshList = _conbinedMeshComponent[i];
                int count = tempMeshList._meshs.Count;
                List<MeshComponent> tempCurList = tempMeshList._meshs;
                // Checked before each group and each chunk, so a cell that left the window
                // mid-build stops early and is released below.
                if (_mesh_area.mState == MeshAreaState.RELEASE)
                    break;
                int index = 0;
                while (count > 0)
                {
                    if (_mesh_area.mState == MeshAreaState.RELEASE)
                        break;
                    BeginSample("DymMeshCombiner");

                    //计算行顶点数量
                    int step = 0;
                    int vertSize = 0;
                    // Counts how many meshes, from index onward, fit under limit. Example with
                    // limit 65535 and counts 30000, 30000, 10000: 30000 gives step 1, 60000 gives
                    // step 2, and 70000 breaks, so step is 2. One mesh larger than the limit still
                    // gets step 1 on its own.
                    for (int j = 0; j < count; j++)
                    {
                        vertSize += tempCurList[index + j]._filder.sharedMesh.vertexCount;
                        if (vertSize > limit)
                            break;
                        step++;
                    }
                    if (step == 0) step = 1;

                    //生成新节点
                    BeginSample("ForDymMeshCombinerP");

                    // A pooled holder object, reactivated and placed under this cell's parent.
                    var areaObj = tempAreaPool.GetDymAreaObj();
                    var obj = areaObj.obj;
                    obj.transform.parent = area.transform;
                    obj.name = "My mesh " + id;
                    id++;

                    var filter = areaObj._filter;

                    var render = areaObj._render;
                    render.sharedMaterial = tempMeshList._material;
                    // The whole group shares one lightmap index, so the first mesh's index is
                    // used.
                    render.lightmapIndex = tempCurList[index]._render.lightmapIndex;
                    // Identity scale/offset, because each source's lightmap scale/offset is baked
                    // into the uv2 below.
                    render.lightmapScaleOffset = new Vector4(1, 1, 0, 0);

                    CombineInstance[] combinstance = new CombineInstance[step];
                    var tempReleaseMeshList = new List<Mesh>();
                    CombinedMesh tempCombinedMesh = new CombinedMesh();
                    tempCombinedMesh.obj = areaObj;
                    EndSample();

                    //合并行
                    BeginSample("ForDymMeshCombiner1");
                    for (int j = 0; j < step; j++)
                    {
                        BeginSample("ForDymMeshCombinerA");
                        var render_tempCurList = tempCurList[index]._render;
                        tempCombinedMesh.renders.Add(render_tempCurList);
                        // The source is hidden and remembered so CombinedMesh.Release can show it
                        // again.
                        render_tempCurList.enabled = false;

                        // Only positions, triangles, uv and the remapped uv2 are copied into the
                        // scratch mesh, so the combined mesh carries just these channels.
                        var instanceMesh = mTempMeshPool.GetDymObj();
                        var srcMesh = tempCurList[index]._filder.sharedMesh;
                        instanceMesh.vertices = srcMesh.vertices;
                        instanceMesh.triangles = srcMesh.triangles;
                        instanceMesh.uv = srcMesh.uv;
                        int length = srcMesh.uv2.Length;
                        Vector2[] uv = new Vector2[length];
                        float scaleX = tempCurList[index]._render.lightmapScaleOffset.x;
                        float scaleY = tempCurList[index]._render.lightmapScaleOffset.y;
                        Vector2 scale = new Vector2(tempCurList[index]._render.lightmapScaleOffset.x, tempCurList[index]._render.lightmapScaleOffset.y);
                        Vector2 offset = new Vector2(tempCurList[index]._render.lightmapScaleOffset.z, tempCurList[index]._render.lightmapScaleOffset.w);

                        Vector2[] uv2 = srcMesh.uv2;
                        EndSample();

                        BeginSample("ForDymMeshCombiner");
                        for (int k = 0; k < length; k++)
                        {
                            Vector2 srcUv = uv2[k];
                            // Maps into the source's lightmap region. Example: scale (0.5,0.5) and
                            // offset (0.25,0) turn uv2 (0.2,0.4) into (0.35,0.2).
                            uv[k] = new Vector2(srcUv.x * scaleX + offset.x, srcUv.y * scaleY + offset.y);
                        }
                        EndSample();

                        instanceMesh.uv2 = uv;
                        tempReleaseMeshList.Add(instanceMesh);
                        combinstance[j].mesh = instanceMesh;
                        // The world matrix bakes vertices in world space. This matches the holder
                        // objects sitting under unmoved parents at the origin.
                        combinstance[j].transform = tempCurList[index]._filder.transform.localToWorldMatrix;
                        index++;
                    }
                    EndSample();

                    //合并
                    Mesh combined = new Mesh();
                    combined.name = "Dym Combined " + area.name;
                    BeginSample("ForDymMeshCombiner4");
                    // mergeSubMeshes true gives one submesh for the single material.
                    combined.CombineMeshes(combinstance, true);
                    EndSample();

                    filter.sharedMesh = combined;

                    int releaseCount = tempReleaseMeshList.Count;
                    BeginSample("ForDymMeshCombiner5");
                    // The scratch meshes are returned only after CombineMeshes has copied them
                    // into combined; Release clears each one.
                    for (int k = 0; k < releaseCount; k++)
                    {
                        mTempMeshPool.Release(tempReleaseMeshList[k]);
                    }
                    EndSample();
                    tempReleaseMeshList.Clear();

                    tempCombinedMesh.mesh = combined;
                    _mesh_area.meshs.Add(tempCombinedMesh);
                    count -= step;
                    EndSample();
                    // One chunk per frame spreads the cost of building.
                    yield return null;
                }
            }
            

            // A cell flagged during the build is removed and released here, because
            // RemoveAreaOutOfView only flagged it.
            if (_mesh_area.mState == MeshAreaState.RELEASE)
            {
                mMeshs.Remove(key);
                BeginSample("Release");
                _mesh_area.Release(!hideOutOfView, tempAreaPool);
                EndSample();
            }
            else
            {
                _mesh_area.mState = MeshAreaState.LOADED;
            }
        }
    }
    private void Start()
    {
        // The queue and _root must exist before the coroutine starts, and mArea's blockSize must
        // be set before SeparationMesh fills it.
        InitDymLoadingList();

        mArea = new LGrid2d<MeshComponentList>();
        mArea.blockSize = blockSize;
        _root = new GameObject();
        _root.name = "Dym Root _" + gameObject.name;
        SeparationMesh();
        StartCoroutine(ConbineMeshDynCoroutineEx(mTempAreaPool));
    }

    // Update is called once per frame
    void Update()
    {
        if (bAutoBindToCharactorControl)
        {
            followPlayer = daldarel.CameraFollow.Instance.cameraPivot;
        }
        if (null == followPlayer)
        {
            return;
        }
        centerPosition = new Vector2( followPlayer.transform.position.x, followPlayer.transform.position.z);

        int minBlock_x, minBlock_y;
        // Same truncating division as the grid keys.
        mArea.GetBlock(centerPosition.x, centerPosition.y, out minBlock_x, out minBlock_y);

        //先交换
        SwitchAndClearNewList();

        int leftIndex = -1;
        int rightIndex = 1;

        // 3x3 window around the followed cell. Example: position (95,40) with blockSize 30 is cell
        // (3,1), so x runs 2..4 and y runs 0..2.
        for (int i = leftIndex; i <= rightIndex; i++)
        {
            var tempX = minBlock_x + i;
            for (int j = leftIndex; j <= rightIndex; j++)
            {
                //查找是否存在该区域的mesh块
                var tempY = minBlock_y + j;
                var tempKey = mArea.GetKeyByBlock(tempX, tempY);
                List<MeshComponentList> conbinedMeshComponent;
                // Cells with nothing to combine are skipped and not recorded.
                if (!mArea.cells.TryGetValue(tempKey, out conbinedMeshComponent))
                {
                    continue;
                }
                //记录区块
                AddToNewList(tempKey);
                //避免重复创建
                if (!mMeshs.ContainsKey(tempKey))
                {
                    var tempCombinedMeshArea = new CombinedMeshArea();
                    tempCombinedMeshArea.mState = MeshAreaState.LOADING;
                    mMeshs[tempKey] = tempCombinedMeshArea;
                    InsertLoadingArea(tempCombinedMeshArea, conbinedMeshComponent, tempKey);
                }
            }
        }
        // Runs after the new list is complete so the comparison is accurate.
        RemoveAreaOutOfView();
    }

    private void RemoveAreaOutOfView()
    {
        int tempkeyIndex = 0;
        var tempArray = mAreaOldList;
        // exists stays true when the old key is absent from this frame's list, which means the
        // cell has left the window.
        bool exists = true;

        for (int i = 0; i < tempArray.Count; i++)
        {
            exists = true;

            tempkeyIndex = tempArray.keys[i];
            for (int j = 0; j < mAreaNewList.Count; j++)
            {
                if (mAreaNewList.keys[j] == tempkeyIndex)
                {
                    exists = false;
                    break;
                }
            }

            if (exists)
            {
                CombinedMeshArea tempCombinedMeshArea;
                if (mMeshs.TryGetValue(tempkeyIndex, out tempCombinedMeshArea))
                {
                    switch (tempCombinedMeshArea.mState)
                    {
                        // A finished cell is released at once; a cell still loading is only
                        // flagged, and the coroutine releases it; a cell already flagged is left
                        // alone.
                        case MeshAreaState.LOADED:
                            mMeshs.Remove(tempkeyIndex);
                            BeginSample("Release");
                            // Passes !hideOutOfView, so the sources come back only when they are
                            // not meant to stay hidden.
                            tempCombinedMeshArea.Release(!hideOutOfView, mTempAreaPool);
                            EndSample();
                            break;
                        case MeshAreaState.RELEASE:
                            break;
                        case MeshAreaState.LOADING:
                            tempCombinedMeshArea.mState = MeshAreaState.RELEASE;
                            break;
                    }
                }
            }
        }

    }

    private void OnDestroy()
    {
        int tempkeyIndex = 0;

        //终结协程
        StopAllCoroutines();

        // Only the cells from the last frame's window are visited.
        for (int i = 0; i < mAreaNewList.Count; i++)
        {
            tempkeyIndex = mAreaNewList.keys[i];

            
                CombinedMeshArea tempCombinedMeshArea;
                if (mMeshs.TryGetValue(tempkeyIndex, out tempCombinedMeshArea))
                {
                    switch (tempCombinedMeshArea.mState)
                    {
                        case MeshAreaState.LOADED:
                            mMeshs.Remove(tempkeyIndex);
                            BeginSample("Release");

                            // false leaves the holders under areaRoot, so they are destroyed with
                            // it and the sources stay disabled.
                            tempCombinedMeshArea.Release(false, mTempAreaPool);
                            EndSample();
                            break;
                        case MeshAreaState.RELEASE:
                            break;
                        case MeshAreaState.LOADING:
                            tempCombinedMeshArea.mState = MeshAreaState.RELEASE;
                            // The coroutine is stopped and will never finish this cell, so its
                            // finished chunk meshes are destroyed here.
                            tempCombinedMeshArea.ClearMesh();
                            break;
                    }
                }


        }
        // Destroys the scratch meshes still in the pool.
        mTempMeshPool.Clear();
    }
}

/// <summary>
/// Stack of inactive holder objects (GameObject, MeshFilter, MeshRenderer) that grows 20 slots at a
/// time.
/// </summary>
public class DymAreaPool
{
    DymAreaObj[] tempArea = new DymAreaObj[20];
    int tempAreaCount = 0;
    int tempAreaArrayCount = 20;

    public DymAreaObj GetDymAreaObj()
    {
        DymAreaObj tempobj = null;
        if (tempAreaCount > 0)
        {
            // Pops the most recently returned holder; otherwise builds a new one with both
            // components.
            tempobj = tempArea[tempAreaCount - 1];
            tempAreaCount--;
        } else
        {
            tempobj = new DymAreaObj();
            tempobj.obj = new GameObject();
            tempobj._filter = tempobj.obj.AddComponent<MeshFilter>();
            tempobj._render = tempobj.obj.AddComponent<MeshRenderer>();
        }
        tempobj.obj.SetActive(true);
        return tempobj;
    }

    public void ReleaseArea(DymAreaObj area)
    {
        // Example: when 20 holders fill the array, it grows to 40.
        if (tempAreaCount == tempAreaArrayCount)
        {
            Array.Resize(ref tempArea, tempAreaArrayCount + 20);
            tempAreaArrayCount += 20;
        }
        tempArea[tempAreaCount] = area;
        area.obj.SetActive(false);
        // Unparenting takes the holder off the cell root at once, so a later Destroy of that root
        // does not destroy it.
        area.obj.transform.parent = null;
        tempAreaCount++;
    }

}

public class DymAreaObj
{
    public GameObject obj;
    public MeshFilter _filter;
    public MeshRenderer _render;
}

/// <summary>
/// Stack of cleared scratch meshes reused by the combine loop; it grows 20 slots at a time.
/// </summary>
public class DymMeshPool
{
    public Mesh[] tempArea = new Mesh[20];
    int tempCount = 0;
    int tempArrayCount = 20;

    public Mesh GetDymObj() {
        Mesh temp = null;
        if (tempCount > 0)
        {
            temp = tempArea[tempCount - 1];
            tempCount--;
        } else
        {
            temp = new Mesh();
        }
        return temp;
    }

    public void Release(Mesh t)
    {
        // Cleared on return so the next user starts with an empty mesh.
        t.Clear();
        if (tempCount== tempArrayCount)
        {
            Array.Resize(ref tempArea, tempArrayCount + 20);
            tempArrayCount += 20;
        }
        tempArea[tempCount] = t;
        tempCount++;
    }

    /// <summary>
    /// 释放对象池
    /// </summary>
    public void Clear()
    {
        for (int i=0;i < tempCount; i++)
        {
            // Only meshes currently in the pool are destroyed.
            GameObject.Destroy(tempArea[i]);
        }
        tempCount = 0;
    }

}

public class MeshComponent
{
    public MeshFilter _filder;
    public MeshRenderer _render;
    
}

/// <summary>
/// LOADING is set when Update queues a cell, LOADED when the coroutine finishes it, and RELEASE
/// when the cell leaves the window before it finishes.
/// </summary>
public enum MeshAreaState
{
    LOADING = 1,
    LOADED = 2,
    RELEASE = 3
}

public class MeshComponentList
{
    public Material _material;
    public int _lightmapIndex;
    public List<MeshComponent> _meshs = new List<MeshComponent>();
}

public class CombinedMesh
{
    /// <summary>
    /// 网格对象
    /// </summary>
    public DymAreaObj obj;
    /// <summary>
    /// 合并的网格
    /// </summary>
    public Mesh mesh;
    /// <summary>
    /// 合并时置为不可见的对象列表
    /// </summary>
    public List<Renderer> renders = new List<Renderer>();

    public void Release(bool showOutOfArea, DymAreaPool temp)
    {
        // The holder goes back to the pool before the sources are shown again.
        temp.ReleaseArea(obj);

        // An exception while re-enabling is discarded and ends the loop, so renderers after the
        // failing one stay disabled.
        try
        {
            if (showOutOfArea)
            {
                for (int i = renders.Count, j = 0; j < i; j++)
                {
                    renders[j].enabled = showOutOfArea;
                }
            }
        }catch
        {

        }
    }
}

public class CombinedMeshArea
{
    /// <summary>
    /// 块状态
    /// </summary>
    public MeshAreaState mState;
    /// <summary>
    /// 合并的网格
    /// </summary>
    public List<CombinedMesh> meshs = new List<CombinedMesh>();

    /// <summary>
    /// 块根节点
    /// </summary>
    public GameObject areaRoot;


    public void Release(bool showOutOfArea, DymAreaPool temp)
    {
        try
        {
            int count = meshs.Count;
            // Only when true are holders returned to the pool (and unparented) and sources
            // re-enabled. Otherwise the holders remain children of areaRoot and are destroyed with
            // it below.
            if (showOutOfArea)
            {
                for (int i = meshs.Count, j = 0; j < i; j++)
                {
                    meshs[j].Release(showOutOfArea, temp);
                }
            }

            for (int i = 0; i < count; i++)
            {
                GameObject.Destroy(meshs[i].mesh);
            }

            GameObject.Destroy(areaRoot);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log(e.Message);
        }
    }

    public void ClearMesh()
    {
        // Destroys the combined meshes but not areaRoot or the holders.
        for (int i = meshs.Count, j = 0; j < i; j++)
        {
            GameObject.Destroy(meshs[j].mesh);
        }
        meshs.Clear();
    }
}
