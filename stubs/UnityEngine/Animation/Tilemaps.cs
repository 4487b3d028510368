// Stand-in for Unity's Grid/GridLayout and UnityEngine.Tilemaps (Tilemap keeps its tiles in a dictionary by cell; tiles, flags, colours, matrices, animation frames, bounds and cell maths are real; nothing is drawn).
using System;
using System.Collections.Generic;
using UnityEngine.Tilemaps;

namespace UnityEngine
{
    // Rectangular cell layout: a cell's local position is cell * (cellSize + cellGap).
    public class GridLayout : Behaviour
    {
        internal Vector3 m_CellSize = new Vector3(1f, 1f, 0f), m_CellGap;
        GridLayout Source => this is Grid ? this : (GridLayout)GetComponentInParent<Grid>() ?? this;
        public Vector3 cellSize => Source.m_CellSize;
        public Vector3 cellGap => Source.m_CellGap;
        Vector3 Step => cellSize + cellGap;
        public Vector3 CellToLocalInterpolated(Vector3 cell) { var s = Step; return new Vector3(cell.x * s.x, cell.y * s.y, cell.z * s.z); }
        public Vector3 CellToLocal(Vector3Int cell) => CellToLocalInterpolated(cell);
    }

    public sealed class Grid : GridLayout
    {
    }
}

namespace UnityEngine.Tilemaps
{
    [Flags] public enum TileFlags { None = 0, LockColor = 1, LockTransform = 2, LockAll = 3, InstantiateGameObjectRuntimeOnly = 4, KeepGameObjectRuntimeOnly = 8 }
    [Flags] public enum TileAnimationFlags { None = 0, LoopOnce = 1, PauseAnimation = 2, UpdatePhysics = 4 }

    public struct TileData
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; }
        public Matrix4x4 transform { get; set; }
        public GameObject gameObject { get; set; }
        public TileFlags flags { get; set; }
        public Tile.ColliderType colliderType { get; set; }
    }

    public struct TileAnimationData
    {
        public Sprite[] animatedSprites { get; set; }
        public float animationSpeed { get; set; }
        public float animationStartTime { get; set; }
        public TileAnimationFlags flags { get; set; }
    }

    public struct TileChangeData
    {
        public Vector3Int position { get; set; }
        public TileBase tile { get; set; }
        public Color color { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    // The view of a Tilemap that tiles are given.
    public class ITilemap
    {
        internal readonly Tilemap m_Map;
        internal ITilemap(Tilemap map) { m_Map = map; }
        public void RefreshTile(Vector3Int position) => m_Map.RefreshTile(position);
    }

    public abstract class TileBase : ScriptableObject
    {
        public virtual void RefreshTile(Vector3Int position, ITilemap tilemap) => tilemap.RefreshTile(position);
        public virtual void GetTileData(Vector3Int position, ITilemap tilemap, ref TileData tileData) { }
        public virtual bool GetTileAnimationData(Vector3Int position, ITilemap tilemap, ref TileAnimationData tileAnimationData) => false;
        public virtual bool StartUp(Vector3Int position, ITilemap tilemap, GameObject go) => true;
    }

    public class Tile : TileBase
    {
        public enum ColliderType { None = 0, Sprite = 1, Grid = 2 }
        public Tile() { }
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public Matrix4x4 transform { get; set; } = Matrix4x4.identity;
        public GameObject gameObject { get; set; }
        public TileFlags flags { get; set; } = TileFlags.LockColor;
        public ColliderType colliderType { get; set; } = ColliderType.Sprite;
        public override void GetTileData(Vector3Int position, ITilemap tilemap, ref TileData tileData)
        {
            tileData.sprite = sprite; tileData.color = color; tileData.transform = transform;
            tileData.gameObject = gameObject; tileData.flags = flags; tileData.colliderType = colliderType;
        }
    }

    public sealed class Tilemap : GridLayout
    {
        public enum Orientation { XY = 0, XZ = 1, YX = 2, YZ = 3, ZX = 4, ZY = 5, Custom = 6 }

        sealed class Cell
        {
            public TileBase tile; public Sprite sprite; public Color color = Color.white; public Matrix4x4 matrix = Matrix4x4.identity;
            public TileFlags flags; public Tile.ColliderType collider; public GameObject prefab, instance;
            public Sprite[] frames; public float speed = 1f, time; public TileAnimationFlags animFlags;
            public Cell Copy() => (Cell)MemberwiseClone();
        }

        Dictionary<Vector3Int, Cell> m_Cells = new Dictionary<Vector3Int, Cell>();
        ITilemap m_View;
        Orientation m_Orientation; Matrix4x4 m_OrientMatrix = Matrix4x4.identity;
        internal int m_Version;
        ITilemap View => m_View ??= new ITilemap(this);

        internal override void ResetForClone()
        {
            base.ResetForClone();
            var old = m_Cells; m_Cells = new Dictionary<Vector3Int, Cell>(); m_View = null;
            foreach (var kv in old) { var c = kv.Value.Copy(); c.instance = null; m_Cells[kv.Key] = c; }
        }

        public Grid layoutGrid => GetComponentInParent<Grid>();
        public Vector3Int origin { get; set; }
        public Vector3Int size { get; set; }
        public BoundsInt cellBounds => new BoundsInt(origin, size);
        public Bounds localBounds { get { var b = new Bounds(); b.SetMinMax(CellToLocal(origin), CellToLocal(origin + size)); return b; } }
        public float animationFrameRate { get; set; } = 1f;
        public Color color { get; set; } = Color.white;
        public Vector3 tileAnchor { get; set; } = new Vector3(0.5f, 0.5f, 0f);
        public Orientation orientation { get => m_Orientation; set { m_Orientation = value; if (value != Orientation.Custom) m_OrientMatrix = Swizzle(value); } }
        public Matrix4x4 orientationMatrix { get => m_OrientMatrix; set => m_OrientMatrix = value; }
        // The tile plane's axes: XY keeps them; XZ lays the tile's y along world z; and so on.
        static Matrix4x4 Swizzle(Orientation o)
        {
            int[] to = o switch { Orientation.XZ => new[] { 0, 2, 1 }, Orientation.YX => new[] { 1, 0, 2 }, Orientation.YZ => new[] { 1, 2, 0 }, Orientation.ZX => new[] { 2, 0, 1 }, Orientation.ZY => new[] { 2, 1, 0 }, _ => new[] { 0, 1, 2 } };
            var m = new Matrix4x4(); m[3, 3] = 1f;
            for (int i = 0; i < 3; i++) m[to[i], i] = 1f;
            return m;
        }

        public Vector3 GetCellCenterLocal(Vector3Int position) => CellToLocalInterpolated((Vector3)position + tileAnchor);
        public Vector3 GetCellCenterWorld(Vector3Int position) => transform.TransformPoint(GetCellCenterLocal(position));

        Cell At(Vector3Int p) => m_Cells.TryGetValue(p, out var c) ? c : null;
        public TileBase GetTile(Vector3Int position) => At(position)?.tile;
        public T GetTile<T>(Vector3Int position) where T : TileBase => At(position)?.tile as T;
        public bool HasTile(Vector3Int position) => m_Cells.ContainsKey(position);

        /// <summary>
        /// Unity's Tilemap calls the placed tile's TileBase.RefreshTile (and the replaced tile's)
        /// when a cell is set or cleared, so tiles that override it to refresh their neighbours,
        /// such as rule tiles, update the cells around them. This stub never calls
        /// TileBase.RefreshTile: Apply reads the tile data of the set cell only, and neighbours
        /// keep their old sprites until RefreshTile or RefreshAllTiles is called on the Tilemap.
        /// </summary>
        public void SetTile(Vector3Int position, TileBase tile)
        {
            Remove(position);
            if (tile == null) return;
            var c = new Cell { tile = tile };
            m_Cells[position] = c;
            Grow(position);
            Apply(position, c, true);
            m_Version++;
        }
        public void SetTile(TileChangeData tileChangeData, bool ignoreLockFlags)
        {
            SetTile(tileChangeData.position, tileChangeData.tile);
            var c = At(tileChangeData.position);
            if (c == null) return;
            if (ignoreLockFlags || (c.flags & TileFlags.LockColor) == 0) c.color = tileChangeData.color;
            if (ignoreLockFlags || (c.flags & TileFlags.LockTransform) == 0) c.matrix = tileChangeData.transform;
        }
        public void SetTiles(Vector3Int[] positionArray, TileBase[] tileArray) { for (int i = 0; i < Math.Min(positionArray.Length, tileArray.Length); i++) SetTile(positionArray[i], tileArray[i]); }
        public void SetTiles(TileChangeData[] tileChangeDataArray, bool ignoreLockFlags) { foreach (var d in tileChangeDataArray) SetTile(d, ignoreLockFlags); }
        public void SetTilesBlock(BoundsInt position, TileBase[] tileArray) { int i = 0; foreach (var p in position.allPositionsWithin) { if (i >= tileArray.Length) break; SetTile(p, tileArray[i++]); } }
        public TileBase[] GetTilesBlock(BoundsInt bounds) { var l = new List<TileBase>(); foreach (var p in bounds.allPositionsWithin) l.Add(GetTile(p)); return l.ToArray(); }
        public int GetTilesBlockNonAlloc(BoundsInt bounds, TileBase[] tiles) { int i = 0; foreach (var p in bounds.allPositionsWithin) { if (i >= tiles.Length) break; tiles[i++] = GetTile(p); } return i; }

        // The cells of the box from start to end, both included, that hold a tile.
        IEnumerable<KeyValuePair<Vector3Int, TileBase>> Range(Vector3Int a, Vector3Int b)
        {
            for (int z = Math.Min(a.z, b.z); z <= Math.Max(a.z, b.z); z++)
                for (int y = Math.Min(a.y, b.y); y <= Math.Max(a.y, b.y); y++)
                    for (int x = Math.Min(a.x, b.x); x <= Math.Max(a.x, b.x); x++)
                    { var p = new Vector3Int(x, y, z); var c = At(p); if (c != null) yield return new KeyValuePair<Vector3Int, TileBase>(p, c.tile); }
        }
        public int GetTilesRangeCount(Vector3Int startPosition, Vector3Int endPosition) { int n = 0; foreach (var _ in Range(startPosition, endPosition)) n++; return n; }
        public int GetTilesRangeNonAlloc(Vector3Int startPosition, Vector3Int endPosition, Vector3Int[] positions, TileBase[] tiles)
        {
            int n = 0;
            foreach (var kv in Range(startPosition, endPosition)) { if (n >= positions.Length || n >= tiles.Length) break; positions[n] = kv.Key; tiles[n++] = kv.Value; }
            return n;
        }

        void Apply(Vector3Int p, Cell c, bool first)
        {
            var td = new TileData { color = Color.white, transform = Matrix4x4.identity, colliderType = Tile.ColliderType.Sprite };
            c.tile.GetTileData(p, View, ref td);
            c.sprite = td.sprite; c.flags = td.flags; c.collider = td.colliderType; c.prefab = td.gameObject;
            if (first || (td.flags & TileFlags.LockColor) != 0) c.color = td.color;
            if (first || (td.flags & TileFlags.LockTransform) != 0) c.matrix = td.transform;
            var ad = new TileAnimationData { animationSpeed = 1f };
            if (c.tile.GetTileAnimationData(p, View, ref ad) && ad.animatedSprites != null && ad.animatedSprites.Length > 0)
            { c.frames = ad.animatedSprites; c.speed = ad.animationSpeed; c.animFlags = ad.flags; if (first) c.time = ad.animationStartTime; }
            else c.frames = null;
            if (!first) return;
            if (c.prefab != null) { c.instance = Object.Instantiate(c.prefab, transform); c.instance.transform.localPosition = GetCellCenterLocal(p); }
            c.tile.StartUp(p, View, c.instance);
        }
        void Remove(Vector3Int p)
        {
            if (!m_Cells.TryGetValue(p, out var c)) return;
            if (c.instance != null) Object.Destroy(c.instance);
            m_Cells.Remove(p); m_Version++;
        }
        void Grow(Vector3Int p)
        {
            if (size.x <= 0 || size.y <= 0 || size.z <= 0) { origin = p; size = new Vector3Int(1, 1, 1); return; }
            var lo = origin; var hi = origin + size;
            lo = new Vector3Int(Math.Min(lo.x, p.x), Math.Min(lo.y, p.y), Math.Min(lo.z, p.z));
            hi = new Vector3Int(Math.Max(hi.x, p.x + 1), Math.Max(hi.y, p.y + 1), Math.Max(hi.z, p.z + 1));
            origin = lo; size = hi - lo;
        }

        public void RefreshTile(Vector3Int position) { var c = At(position); if (c != null) Apply(position, c, false); }
        public void RefreshAllTiles() { foreach (var kv in new List<KeyValuePair<Vector3Int, Cell>>(m_Cells)) Apply(kv.Key, kv.Value, false); }
        public void SwapTile(TileBase changeTile, TileBase newTile) { foreach (var kv in new List<KeyValuePair<Vector3Int, Cell>>(m_Cells)) if (kv.Value.tile == changeTile) SetTile(kv.Key, newTile); }
        public bool ContainsTile(TileBase tileAsset) { foreach (var c in m_Cells.Values) if (c.tile == tileAsset) return true; return false; }

        List<TileBase> UsedTiles() { var l = new List<TileBase>(); foreach (var c in m_Cells.Values) if (!l.Contains(c.tile)) l.Add(c.tile); return l; }
        List<Sprite> UsedSprites() { var l = new List<Sprite>(); foreach (var c in m_Cells.Values) { var s = SpriteOf(c); if (s != null && !l.Contains(s)) l.Add(s); } return l; }
        public int GetUsedTilesCount() => UsedTiles().Count;
        public int GetUsedSpritesCount() => UsedSprites().Count;
        public int GetUsedTilesNonAlloc(TileBase[] usedTiles) { var l = UsedTiles(); int n = Math.Min(l.Count, usedTiles.Length); l.CopyTo(0, usedTiles, 0, n); return n; }
        public int GetUsedSpritesNonAlloc(Sprite[] usedSprites) { var l = UsedSprites(); int n = Math.Min(l.Count, usedSprites.Length); l.CopyTo(0, usedSprites, 0, n); return n; }

        Sprite SpriteOf(Cell c) => c.frames != null ? c.frames[Frame(c)] : c.sprite;
        public Sprite GetSprite(Vector3Int position) { var c = At(position); return c != null ? SpriteOf(c) : null; }
        public Matrix4x4 GetTransformMatrix(Vector3Int position) => At(position)?.matrix ?? Matrix4x4.identity;
        public void SetTransformMatrix(Vector3Int position, Matrix4x4 transform) { var c = At(position); if (c != null && (c.flags & TileFlags.LockTransform) == 0) c.matrix = transform; }
        public Color GetColor(Vector3Int position) => At(position)?.color ?? Color.white;
        public void SetColor(Vector3Int position, Color color) { var c = At(position); if (c != null && (c.flags & TileFlags.LockColor) == 0) c.color = color; }
        public TileFlags GetTileFlags(Vector3Int position) => At(position)?.flags ?? TileFlags.None;
        public void SetTileFlags(Vector3Int position, TileFlags flags) { var c = At(position); if (c != null) c.flags = flags; }
        public void AddTileFlags(Vector3Int position, TileFlags flags) { var c = At(position); if (c != null) c.flags |= flags; }
        public void RemoveTileFlags(Vector3Int position, TileFlags flags) { var c = At(position); if (c != null) c.flags &= ~flags; }
        public GameObject GetInstantiatedObject(Vector3Int position) => At(position)?.instance;
        public GameObject GetObjectToInstantiate(Vector3Int position) => At(position)?.prefab;
        public void SetColliderType(Vector3Int position, Tile.ColliderType colliderType) { var c = At(position); if (c != null) { c.collider = colliderType; m_Version++; } }
        public Tile.ColliderType GetColliderType(Vector3Int position) => At(position)?.collider ?? Tile.ColliderType.None;

        // Animated tiles: the frame is the tile's animation time in frames at animationFrameRate, looping unless LoopOnce.
        int Frame(Cell c)
        {
            int n = c.frames.Length, f = Mathf.FloorToInt(c.time * animationFrameRate);
            return (c.animFlags & TileAnimationFlags.LoopOnce) != 0 ? Mathf.Clamp(f, 0, n - 1) : ((f % n) + n) % n;
        }
        public int GetAnimationFrameCount(Vector3Int position) => At(position)?.frames?.Length ?? 0;
        public int GetAnimationFrame(Vector3Int position) { var c = At(position); return c?.frames != null ? Frame(c) : 0; }
        public void SetAnimationFrame(Vector3Int position, int frame) { var c = At(position); if (c?.frames != null && animationFrameRate > 0f) c.time = frame / animationFrameRate; }
        public float GetAnimationTime(Vector3Int position) => At(position)?.time ?? 0f;
        public void SetAnimationTime(Vector3Int position, float time) { var c = At(position); if (c != null) c.time = time; }
        public TileAnimationFlags GetTileAnimationFlags(Vector3Int position) => At(position)?.animFlags ?? TileAnimationFlags.None;
        public void SetTileAnimationFlags(Vector3Int position, TileAnimationFlags flags) { var c = At(position); if (c != null) c.animFlags = flags; }
        public void AddTileAnimationFlags(Vector3Int position, TileAnimationFlags flags) { var c = At(position); if (c != null) c.animFlags |= flags; }
        public void RemoveTileAnimationFlags(Vector3Int position, TileAnimationFlags flags) { var c = At(position); if (c != null) c.animFlags &= ~flags; }
        void Update()
        {
            float dt = Time.deltaTime;
            foreach (var c in m_Cells.Values) if (c.frames != null && (c.animFlags & TileAnimationFlags.PauseAnimation) == 0) c.time += dt * c.speed;
        }

        // Fills the 4-connected cells (in the plane of the position, within the bounds) that hold the same tile as the position.
        public void FloodFill(Vector3Int position, TileBase tile)
        {
            var from = GetTile(position);
            if (from == tile) return;
            var lo = new Vector3Int(Math.Min(origin.x, position.x), Math.Min(origin.y, position.y), 0);
            var hi = new Vector3Int(Math.Max(origin.x + size.x - 1, position.x), Math.Max(origin.y + size.y - 1, position.y), 0);
            var todo = new Stack<Vector3Int>(); todo.Push(position);
            while (todo.Count > 0)
            {
                var p = todo.Pop();
                if (p.x < lo.x || p.y < lo.y || p.x > hi.x || p.y > hi.y || GetTile(p) != from) continue;
                SetTile(p, tile);
                todo.Push(new Vector3Int(p.x + 1, p.y, p.z)); todo.Push(new Vector3Int(p.x - 1, p.y, p.z));
                todo.Push(new Vector3Int(p.x, p.y + 1, p.z)); todo.Push(new Vector3Int(p.x, p.y - 1, p.z));
            }
        }
        public void BoxFill(Vector3Int position, TileBase tile, int startX, int startY, int endX, int endY)
        {
            for (int y = Math.Min(startY, endY); y <= Math.Max(startY, endY); y++)
                for (int x = Math.Min(startX, endX); x <= Math.Max(startX, endX); x++) SetTile(new Vector3Int(x, y, position.z), tile);
        }

        public void InsertCells(Vector3Int position, Vector3Int insertCells) => InsertCells(position, insertCells.x, insertCells.y, insertCells.z);
        public void InsertCells(Vector3Int position, int numColumns, int numRows, int numLayers) { Shift(0, position.x, numColumns); Shift(1, position.y, numRows); Shift(2, position.z, numLayers); }
        public void DeleteCells(Vector3Int position, Vector3Int deleteCells) => DeleteCells(position, deleteCells.x, deleteCells.y, deleteCells.z);
        public void DeleteCells(Vector3Int position, int numColumns, int numRows, int numLayers) { Shift(0, position.x, -numColumns); Shift(1, position.y, -numRows); Shift(2, position.z, -numLayers); }
        // count > 0 opens count cells at `from` along the axis; count < 0 removes them and closes the gap.
        void Shift(int axis, int from, int count)
        {
            if (count == 0) return;
            static int Get(Vector3Int v, int a) => a == 0 ? v.x : a == 1 ? v.y : v.z;
            static Vector3Int Add(Vector3Int v, int a, int n) => new Vector3Int(v.x + (a == 0 ? n : 0), v.y + (a == 1 ? n : 0), v.z + (a == 2 ? n : 0));
            var old = m_Cells; m_Cells = new Dictionary<Vector3Int, Cell>();
            foreach (var kv in old)
            {
                int v = Get(kv.Key, axis);
                if (count < 0 && v >= from && v < from - count) { if (kv.Value.instance != null) Object.Destroy(kv.Value.instance); continue; }
                var p = v >= from ? Add(kv.Key, axis, count) : kv.Key;
                m_Cells[p] = kv.Value;
                if (kv.Value.instance != null) kv.Value.instance.transform.localPosition = GetCellCenterLocal(p);
            }
            m_Version++;
            CompressBounds();
        }

        public void ClearAllTiles() { foreach (var c in m_Cells.Values) if (c.instance != null) Object.Destroy(c.instance); m_Cells.Clear(); origin = size = Vector3Int.zero; m_Version++; }
        public void ResizeBounds() { var b = cellBounds; foreach (var p in new List<Vector3Int>(m_Cells.Keys)) if (!b.Contains(p)) Remove(p); }
        public void CompressBounds()
        {
            origin = size = Vector3Int.zero;
            foreach (var p in m_Cells.Keys) Grow(p);
        }
    }

    public sealed class TilemapRenderer : Renderer
    {
        public enum SortOrder { BottomLeft = 0, BottomRight = 1, TopLeft = 2, TopRight = 3 }
        public enum Mode { Chunk = 0, Individual = 1 }
        public enum DetectChunkCullingBounds { Auto = 0, Manual = 1 }
        public Vector3Int chunkSize { get; set; } = new Vector3Int(32, 32, 32);
        public Vector3 chunkCullingBounds { get; set; }
        public int maxChunkCount { get; set; } = 16;
        public int maxFrameAge { get; set; } = 16;
        public SortOrder sortOrder { get; set; }
        public Mode mode { get; set; }
        public DetectChunkCullingBounds detectChunkCullingBounds { get; set; }
        public SpriteMaskInteraction maskInteraction { get; set; }
    }

    // Knows whether the Tilemap beside it changed since the changes were last processed.
    public sealed class TilemapCollider2D : Collider2D
    {
        int m_Seen;
        public bool useDelaunayMesh { get; set; }
        public uint maximumTileChangeCount { get; set; } = 1000;
        public float extrusionFactor { get; set; } = 0.00001f;
        public bool hasTilemapChanges { get { var t = GetComponent<Tilemap>(); return t != null && t.m_Version != m_Seen; } }
        public void ProcessTilemapChanges() { var t = GetComponent<Tilemap>(); if (t != null) m_Seen = t.m_Version; }
    }
}
