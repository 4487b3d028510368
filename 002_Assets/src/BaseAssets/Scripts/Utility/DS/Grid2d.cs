/*
 * Two spatial indexes group objects into 20-unit squares by their 2D position. LGrid2d turns a
 * position into a pair of block indices and packs them into one int key. It keeps a list of
 * objects for each key in a dictionary, and lookups recompute the same key. QuadTree is itself the
 * root node, centred at the origin. AddNode first enlarges the tree until the point fits, then
 * walks down, creating quadrant nodes, and appends to the list of the leaf it reaches; GetNodes
 * repeats that walk without creating nodes.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System;


//----------------优化模式CommbineMesh-----------------

public class QuadTreeNode<T>
{
    public QuadTreeNode<T> NorthWest = null;   //西北节点
    public QuadTreeNode<T> NorthEast = null;   //东北节点
    public QuadTreeNode<T> SouthWest = null;   //西南节点
    public QuadTreeNode<T> SouthEast = null;   //东南节点
    /// <summary>
    /// Centre of the square this node covers; its four children cover the quadrants that split at
    /// this point.
    /// </summary>
    public Vector2 centerPosition;
    /// <summary>
    /// Stays null until QuadTree.AddNode stores the first object here, so only leaves reached by
    /// that walk get a list.
    /// </summary>
    public List<T> objects = null;

    public QuadTreeNode(Vector2 position)
    {
        centerPosition = position;
    }

    public QuadTreeNode()
    {
        centerPosition = Vector2.zero;
    }
}

public class LGrid2d<T>
{
    /// <summary>
    /// Width of a grid cell in world units; changing it after objects are added makes new keys
    /// disagree with the stored ones.
    /// </summary>
    public int blockSize = 20;
    public Dictionary<int, List<T>> cells = new Dictionary<int, List<T>>();
    /// <summary>
    /// Scratch buffers reused by every key computation; temp_bytes is static, so all instances of
    /// the same LGrid2d&lt;T&gt; share it.
    /// </summary>
    private static byte[] temp_bytes = new byte[4];
    private byte[] bytes0 = new byte[2];
    private byte[] bytes1 = new byte[2];

    //把short复制到byte[]
    public static void getBytes(short s, ref byte[] buf)
    {
        // Writes the low byte first, so buf holds s in little-endian order.
        for (int i = 0; i < 2; ++i)
        {
            //取s的低八位
            buf[i] = (byte)(s & 0xff);
            //右移8位。 次去的是原来的高八位
            s >>= 8;
        }
    }

    /// <summary>
    /// Packs the block indices with x in bytes 0-1 and y in bytes 2-3, so on a little-endian
    /// machine x fills the low 16 bits and y the high 16 bits. Example: (45,70) gives block (2,3)
    /// and key 3*65536+2 = 196610. The short casts keep only the low 16 bits of each index.
    /// </summary>
    public int GetKey(float x, float y)
    {
        // The cast to int drops the fraction before the integer division by blockSize.
        int tempX = (int)x / blockSize;
        int tempY = (int)y / blockSize;

        getBytes((short)tempX, ref bytes0);
        getBytes((short)tempY, ref bytes1);

        temp_bytes[0] = bytes0[0];
        temp_bytes[1] = bytes0[1];
        temp_bytes[2] = bytes1[0];
        temp_bytes[3] = bytes1[1];

        int ret = BitConverter.ToInt32(temp_bytes, 0);

        return ret;
    }

    /// <summary>
    /// Same packing as GetKey, but for block indices already computed, for example by GetBlock.
    /// </summary>
    public int GetKeyByBlock(int _x, int _y)
    {
        getBytes((short)_x, ref bytes0);
        getBytes((short)_y, ref bytes1);

        temp_bytes[0] = bytes0[0];
        temp_bytes[1] = bytes0[1];
        temp_bytes[2] = bytes1[0];
        temp_bytes[3] = bytes1[1];

        int ret = BitConverter.ToInt32(temp_bytes, 0);

        return ret;
    }

    public void GetBlock(float x, float y, out int _x, out int _y)
    {
        _x = (int)x / blockSize;
        _y = (int)y / blockSize;
    }

    /// <summary>
    /// Splits a key back into its two signed 16-bit block indices for logging, e.g. 196610 becomes
    /// "(2,3)".
    /// </summary>
    public string GetDebugKeyInfor(int key)
    {
        byte[] bytes = BitConverter.GetBytes(key);
        int x = BitConverter.ToInt16(bytes, 0);
        int y = BitConverter.ToInt16(bytes, 2); ;
        return "(" + x + "," + y + ")";
    }

    public void Add(T t, float x, float y)
    {
        // Same key as GetKey, built with BitConverter.GetBytes instead of getBytes; the two agree
        // on little-endian platforms.
        int tempX = (int)x / blockSize;
        int tempY = (int)y / blockSize;

        byte[] b0 = BitConverter.GetBytes((short)tempX);
        byte[] b1 = BitConverter.GetBytes((short)tempY);

        temp_bytes[0] = b0[0];
        temp_bytes[1] = b0[1];
        temp_bytes[2] = b1[0];
        temp_bytes[3] = b1[1];

        int key = BitConverter.ToInt32(temp_bytes, 0);
        List<T> list;
        // A cell's list is created on the first insert into it; adding the same object twice
        // stores it twice.
        if (!cells.TryGetValue(key, out list))
        {
            list = new List<T>();
            cells[key] = list;
        }
        list.Add(t);
    }

    /// <summary>
    /// The key must come from GetKey or GetKeyByBlock for GetObjs to find the object.
    /// </summary>
    public void AddByKey(T t, int key)
    {
        List<T> list;
        if (!cells.TryGetValue(key, out list))
        {
            list = new List<T>();
            cells[key] = list;
        }
        list.Add(t);
    }

    /// <summary>
    /// 以平均坐标的横轴、纵轴作为键
    /// </summary>
    /// <param name="x">传入坐标的值</param>
    /// <param name="y">传入坐标的值</param>
    /// <returns></returns>
    public List<T> GetObjs(int x, int y)
    {
        int tempX = x / blockSize;
        int tempY = y / blockSize;
        int key = GetKeyByBlock(tempX, tempY);
        List<T> list = null;
        // Leaves list null when nothing was ever added to that cell, so callers get null rather
        // than an empty list.
        cells.TryGetValue(key, out list);
        return list;
    }

}
public class QuadTree<T> : QuadTreeNode<T>
{
    /// <summary>
    /// maxCoordinate is half the width of the square the root covers; it only doubles, so it stays
    /// 20 times a power of two.
    /// </summary>
    public const int blockSize = 20;

    //树节点的最大坐标值
    public int maxCoordinate = blockSize;

    public QuadTree()
    {
    }

    //maxCoordinate的合理值处理 20 40 80 160 320 640 1280 
    /// <summary>
    /// 添加节点
    /// </summary>
    /// <param name="x">节点对应的x坐标</param>
    /// <param name="y">节点对应的y坐标</param>
    /// <param name="obj">节点对象</param>
    public void AddNode(float x, float y, T obj)
    {
        //1.根据当前的坐标值，判断需要划分多少层的kd树
        while (Mathf.Abs(x) > maxCoordinate || Mathf.Abs(y) > maxCoordinate)
        {
            // Each pass doubles the covered square. Every current root child moves under a new
            // node at a corner (±max,±max), as that node's quadrant facing the origin, so old
            // subtrees keep their centres and one more level is added. Example: x=25 makes one
            // pass, leaving max at 40.
            QuadTreeNode<T> oldNorthEast = new QuadTreeNode<T>(new Vector2(maxCoordinate, maxCoordinate));
            QuadTreeNode<T> oldSouthEast = new QuadTreeNode<T>(new Vector2(maxCoordinate, -maxCoordinate));
            QuadTreeNode<T> oldNorthWest = new QuadTreeNode<T>(new Vector2(-maxCoordinate, maxCoordinate));
            QuadTreeNode<T> oldSouthWest = new QuadTreeNode<T>(new Vector2(-maxCoordinate, -maxCoordinate));

            //此时交换方向
            oldNorthWest.SouthEast = NorthWest;
            oldNorthEast.SouthWest = NorthEast;
            oldSouthWest.NorthEast = SouthWest;
            oldSouthEast.NorthWest = SouthEast;

            NorthWest = oldNorthWest;
            NorthEast = oldNorthEast;
            SouthWest = oldSouthWest;
            SouthEast = oldSouthEast;

            maxCoordinate *= 2;
        }

        // The walk halves rectSize from maxCoordinate until it reaches 10, so leaves always have
        // half-size 10, which makes them 20x20 squares.
        int rectSize = maxCoordinate;
        int countMinSize = 10;
        QuadTreeNode<T> root = this;

        // Example: with max 40, (25,5) goes NE to the node at (20,20), then SE to the node at
        // (30,10), which is the leaf covering x 20..40 and y 0..20.
        while (rectSize > countMinSize)
        {
            rectSize = rectSize / 2;

            // Because the test is strict, a coordinate equal to the centre goes to the west or
            // south side.
            if (root.centerPosition.x < x)
            {
                if (root.centerPosition.y < y)
                {
                    if (root.NorthEast == null)
                        root.NorthEast = new QuadTreeNode<T>(new Vector2(root.centerPosition.x + rectSize, root.centerPosition.y + rectSize));
                    root = root.NorthEast;
                }
                else
                {
                    if (root.SouthEast == null)
                        root.SouthEast = new QuadTreeNode<T>(new Vector2(root.centerPosition.x + rectSize, root.centerPosition.y - rectSize));
                    root = root.SouthEast;
                }
            }
            else
            {
                if (root.centerPosition.y < y)
                {
                    if (root.NorthWest == null)
                        root.NorthWest = new QuadTreeNode<T>(new Vector2(root.centerPosition.x - rectSize, root.centerPosition.y + rectSize));
                    root = root.NorthWest;
                }
                else
                {
                    if (root.SouthWest == null)
                        root.SouthWest = new QuadTreeNode<T>(new Vector2(root.centerPosition.x - rectSize, root.centerPosition.y - rectSize));
                    root = root.SouthWest;
                }
            }
        }

        if (root.objects == null)
        {
            root.objects = new List<T>();
        }

        root.objects.Add(obj);
    }

    /// <summary>
    /// Repeats AddNode's walk but never creates nodes or grows the tree; any missing branch returns
    /// a new empty list.
    /// </summary>
    public List<T> GetNodes(int x, int y)
    {
        int rectSize = maxCoordinate;
        int countMinSize = 10;
        QuadTreeNode<T> root = this;

        while (rectSize > countMinSize)
        {
            rectSize = rectSize / 2;

            if (root.centerPosition.x < x)
            {
                if (root.centerPosition.y < y)
                {
                    if (root.NorthEast == null)
                        return new List<T>();
                    root = root.NorthEast;
                }
                else
                {
                    if (root.SouthEast == null)
                        return new List<T>();
                    root = root.SouthEast;
                }
            }
            else
            {
                if (root.centerPosition.y < y)
                {
                    if (root.NorthWest == null)
                        return new List<T>();
                    root = root.NorthWest;
                }
                else
                {
                    if (root.SouthWest == null)
                        return new List<T>();
                    root = root.SouthWest;
                }
            }
        }

        if (root == null || root.objects == null)
        {
            return new List<T>();
        }
        // Returns the leaf's own list, so changes the caller makes to it change the tree.
        return root.objects;
    }
}
