/*
 * Moves and turns registered transforms toward targets over given durations, through one shared
 * instance created by Init. AddObj hands out an integer id; SetMove and SetForward store a target
 * and a time and put the object on the move list. Update eases each listed object a step further
 * every frame. When ProcessMove reports both motions finished, the object is flagged and later
 * swept from the list, while DelObj unregisters it at once and parks the record on a free list.
 * The dirty flag records membership in the move list, so an object is never added twice.
 */
using UnityEngine;

using System;
using LitJson;
using System.Collections.Generic;

namespace daldarel
{
    public class ObjMoveMgr
    {
        /// <summary>
        /// Keeps an attached shadow 0.1 up and 0.1 along z from each new position.
        /// </summary>
        static Vector3 ShadowOffset = new Vector3(0f, 0.1f, 0.1f);

        class MoveObj
        {
            public Transform t;
            public Vector3 tarPos;
            public Vector3 tarForward;
            public float posTime;
            public float fTime;
            
            public bool dirty;
            public bool remove;
            public Transform shadow;
        }

        /// <summary>
        /// Ids start at 1 and only increase, so a deleted id is never handed out again.
        /// </summary>
        int Id = 1;
        Dictionary<int, MoveObj> mData = new Dictionary<int, MoveObj>();
        static ObjMoveMgr _Inst;
        public static ObjMoveMgr Inst
        {
            get { return _Inst; }
        }

        /// <summary>
        /// mMoveList holds objects with pending motion, mFreeList recycles deleted records, and
        /// tmpList is reused scratch space for the sweep.
        /// </summary>
        List<MoveObj> mMoveList = new List<MoveObj>();
        List<MoveObj> mFreeList = new List<MoveObj>();
        List<MoveObj> tmpList = new List<MoveObj>();

        float RestRemoveTime = 0f;

        public static void Init()
        {
            _Inst = new ObjMoveMgr();
        }

        MoveObj CreateMo()
        {
            var cnt = mFreeList.Count;
            if (cnt == 0)
            {
                return new MoveObj();
            }

            var mo = mFreeList[cnt - 1];
            mFreeList.RemoveAt(cnt - 1);
            return mo;
        }

        void FreeMo(MoveObj mo)
        {
            mFreeList.Add(mo);
        }

        // 每帧更新坐标
        public void Update(float dt)
        {
            RestRemoveTime += dt;

            // Once accumulated time passes 2 seconds, flagged records are collected first and
            // removed afterwards, because removing while indexing the same list would skip
            // entries.
            if (RestRemoveTime > 2f)
            {
                tmpList.Clear();
                for (var i = 0; i < mMoveList.Count; ++i)
                {
                    var mo = mMoveList[i];
                    if (needRemove(mo))
                    {
                        tmpList.Add(mo);
                    }
                }
                foreach (var mo in tmpList)
                {
                    mMoveList.Remove(mo);
                }
            }

            // Flagged records still on the list are skipped until the sweep takes them out.
            for (var i = 0; i < mMoveList.Count; ++i)
            {
                var mo = mMoveList[i];
                if (mo.remove == false)
                {
                    mo.remove = ProcessMove(mo, dt);
                }
            }
        }

        bool needRemove(MoveObj mo)
        {
            if (mo.remove == false)
            {
                return false;
            }

            // Clearing dirty as the record leaves the list lets a later SetMove or SetForward add
            // it back.
            mo.dirty = false;
            return true;
        }

        bool ProcessMove(MoveObj mo, float dt)
        {
            // Starts true and becomes false if either motion is still running, so true means both
            // are finished.
            bool result = true;
            // Less than 0.01 s of turning left counts as finished. Each step covers the fraction
            // dt / fTime of the remaining turn: with fTime 0.3 and dt 0.1, a third now, then half
            // of the rest, then all of it.
            if (mo.fTime > 0.01)
            {
                result = false;
                var p = Math.Min(1f, dt / mo.fTime);
                mo.fTime -= dt;
                var forward = Vector3.Lerp(mo.t.forward, mo.tarForward, p);
                // Skipped when the blend is near zero length, for example when current and target
                // face exactly opposite ways at p = 0.5.
                if (forward.sqrMagnitude > 0.01)
                {
                    mo.t.forward = forward;
                }
            }

            if (mo.posTime > 0f)
            {
                result = false;
                Vector3 pos;
                // When less time remains than this frame's dt, the object snaps to the target,
                // which also absorbs drift left by repeated float subtraction.
                if (mo.posTime < dt)
                {
                    mo.posTime = 0f;
                    pos = mo.tarPos;
                }
                else
                {
                    // Same easing as turning: with posTime 0.5 and dt 0.1, p is 0.2 and posTime
                    // becomes 0.4.
                    var p = Math.Min(1f, dt / mo.posTime);
                    mo.posTime -= dt;
                    pos = Vector3.Lerp(mo.t.position, mo.tarPos, p);
                }
                mo.t.position = pos;
                if (mo.shadow != null)
                {
                    mo.shadow.position = pos + ShadowOffset;
                }
            }

            return result;
        }

        public int AddObj(Transform t)
        {
            // A recycled record keeps the remove flag set by DelObj and is off the move list, so
            // it stays idle until a move or facing is set.
            var mo = CreateMo();
            mo.t = t;
            mo.dirty = false;
            mo.fTime = 0f;
            mo.posTime = 0f;
            var id = Id++;
            mData[id] = mo;

            return id;
        }

        /// <summary>
        /// Unlike Stop, this takes the record off the move list at once and retires the id; an
        /// unknown id only logs.
        /// </summary>
        public void DelObj(int t)
        {
            MoveObj mo;
            if (mData.TryGetValue(t, out mo))
            {
                mData.Remove(t);
                mo.remove = true;
                mo.fTime = 0f;
                mo.posTime = 0f;
                mo.shadow = null;
                if (mo.dirty)
                {
                    mMoveList.Remove(mo);
                    mo.dirty = false;
                }
                FreeMo(mo);
            }
            else
            {
                UnityEngine.Debug.Log("DelObj Failed ");
            }
        }

        /// <summary>
        /// Passing dt = 100 finishes any motion shorter than 100 s in one step: the position snaps
        /// and the turn blend factor reaches 1. The record stays on the move list, flagged, until
        /// the sweep.
        /// </summary>
        public void Stop(int t)
        {
            MoveObj mo;
            if (mData.TryGetValue(t, out mo))
            {
                if (mo.remove == false)
                {
                    ProcessMove(mo, 100f);
                    mo.remove = true;
                    mo.fTime = 0f;
                    mo.posTime = 0f;
                }
            }
        }

        public void SetShadow(int t, Transform shadow)
        {
            MoveObj mo;
            if (mData.TryGetValue(t, out mo))
            {
                mo.shadow = shadow;
            }
        }

        public void SetMove(int t, float x, float y, float z, float time)
        {
            MoveObj mo;
            if (mData.TryGetValue(t, out mo))
            {
                // A new target replaces the old one and eases from the current position. Clearing
                // remove lets a stopped but not yet swept object resume without being added to the
                // list twice.
                mo.posTime = time;
                mo.tarPos = new Vector3(x, y, z);
                mo.remove = false;
                if (mo.dirty == false)
                {
                    mo.dirty = true;
                    mMoveList.Add(mo);
                }
            }
        }

        public void SetForward(int t, float x, float y, float z, float time)
        {
            MoveObj mo;
            if (mData.TryGetValue(t, out mo))
            {
                // Same list handling as SetMove, applied to the facing target.
                mo.fTime = time;
                mo.tarForward = new Vector3(x, y, z);
                mo.remove = false;
                if (mo.dirty == false)
                {
                    mo.dirty = true;
                    mMoveList.Add(mo);
                }
            }
        }
    }
}
