/*
 * Holds three plain data classes and KDictionary, a map that also keeps its keys in a dense list
 * so callers can walk them by index from 0 to Count - 1. Removal moves the last key into the freed
 * slot, so key order is not kept.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using daldarel.Misc;
using System.Collections.Generic;

namespace daldarel
{
    public class FollowData
    {
        public Transform t;
        public float h;
        public Vector3 wPos;
        public float time;
        public int roleId;
        public float coolingTime;
    }

    public class AttachData
    {
        public Transform t;
        public Vector3 ov;
    }

    public class FillFollow
    {
        public Image target;
        public Image buf;
        public float speed;
        public bool dirty;
    }

    /// <summary>
    /// TK must be a class so a vacated slot in kl can be set to null.
    /// </summary>
    internal class KDictionary<TK, TV> where TK : class
    {
        Dictionary<TK, TV> data;
        Dictionary<TK, int> kIdx;
        List<TK> kl;

        int kCnt;

        public int Count
        {
            get { return kCnt; }
        }

        public KDictionary()
        {
            data = new Dictionary<TK, TV>();
            kIdx = new Dictionary<TK, int>();
            kl = new List<TK>();
            kCnt = 0;
        }

        public bool IsContain(TK k)
        {
            return kIdx.ContainsKey(k);
        }

        public bool GetByKey(TK k, out TV v)
        {
            return data.TryGetValue(k, out v);
        }

        /// <summary>
        /// Reads kl directly, so an index at or past Count returns a nulled slot or throws.
        /// </summary>
        public TK GetKey(int idx)
        {
            return kl[idx];
        }

        /// <summary>
        /// Re-adding an existing key only replaces its value and keeps its index. kl only grows: a
        /// new key reuses a slot freed by an earlier removal before anything is appended.
        /// </summary>
        public void Add(TK k, TV v)
        {
            if (data.ContainsKey(k))
            {
                data[k] = v;
                return;
            }

            data[k] = v;
            kIdx[k] = kCnt;
            if (kl.Count <= kCnt)
            {
                kl.Add(k);
            }
            kl[kCnt] = k;
            ++kCnt;
        }

        /// <summary>
        /// Example: keys A, B and C at indexes 0, 1 and 2; removing A moves C to index 0, leaves kl
        /// as C, B, null, and Count becomes 2.
        /// </summary>
        public bool Remove(TK k, out TV v)
        {
            var ret = GetByKey(k, out v);
            if (ret == true)
            {
                var idx = kIdx[k];
                var lastK = kl[kCnt - 1];
                var lastIdx = kIdx[lastK];
                data.Remove(k);
                kl[idx] = lastK;
                kIdx[lastK] = idx;
                kIdx.Remove(k);
                kl[kCnt - 1] = null;
                --kCnt;
            }
            return ret;
        }
    }
}
