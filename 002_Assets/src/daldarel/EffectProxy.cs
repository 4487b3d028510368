/*
 * Pools lightweight proxy objects that stand in for a playing effect and decide when it is over.
 * Create takes the newest live object from a static pool of at most 100, or builds a new one kept
 * across scene loads, and gives it a fresh id. SetFXObj then places an effect object where the
 * proxy sits, links its A2EffectControl back to the proxy, and caches that control and any
 * EffectReplay by instance ID. The end comes from the proxy's countdown or from the control, and
 * is posted to EventCenter. Free hands the effect to EventCenter and returns the proxy to the pool
 * through Unload.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 粒子特效缓存管理器
/// +EffectProxy（策划配置 播放时间，是否手动destroy
///    +FX/EffectParticle 特效 特效特殊控制
///   或者
///   +FX/Anim/NoPS（或者mesh 无粒子动画）
/// </summary>
namespace daldarel
{
    public class EffectProxy : MonoBehaviour
    {
        private float lastTime = -1;
        private bool manualDestroy = false;

        private A2EffectControl cc;

        private static List<GameObject> pool = new List<GameObject>();

        bool isFree;
        bool isEnd;
        int uuid;


        private static int Guuid = 1;
        public static GameObject Create(bool md, float lifeTime)
        {

            GameObject go = null;
            // Scans from the end and drops destroyed entries on the way, so the pool is trimmed of
            // dead objects as it is drawn from.
            for (int i = pool.Count - 1; i >= 0; --i)
            {
                if (pool[i] != null)
                {
                    go = pool[i];
                    go.SetActive(true);
                    pool.RemoveAt(i);
                    break;
                }
                pool.RemoveAt(i);
            }
            if (go == null)
            {
                go = new GameObject("EffectProxy", typeof(EffectProxy));
                DontDestroyOnLoad(go);
            }

            EffectProxy ec = go.GetComponent<EffectProxy>();
            ec.manualDestroy = md;
            ec.lastTime = lifeTime;
            ec.cc = null;
            ec.isFree = false;
            // Ids start at 2 and rise with each Create; Unload sets -1, so an id kept by a caller
            // no longer matches once this object is recycled.
            ec.uuid = ++Guuid;
            ec.isEnd = false;
            return go;
        }


        public static void Clear()
        {
            foreach(var go in pool)
            {
                if ((bool)go)
                {
                    Destroy(go);
                }
            }
            pool.Clear();
        }

        public void Unload()
        {
            if (isFree)
                return;
            isFree = true;
            isEnd = true;
            uuid = -1;
            // Up to 100 objects are kept parked, inactive and with a neutral transform; past that
            // the object is destroyed.
            if(pool.Count < 100)
            {
                gameObject.SetActive(false);
                pool.Add(gameObject);
                lastTime = -1;
                uuid = -1;
                Transform self = this.transform;
                self.localScale = Vector3.one;
                self.localRotation = Quaternion.identity;
                self.localPosition = Vector3.zero;
                self.name = "PooledEffectProxy";
                self.transform.parent = daldarel.res.ResMgr.RecycleBin;
                cc = null;
            }
            else
            {
                Destroy(gameObject);
            }
        }
        public void Free()
        {
            if (isFree)
                return;
            if(isEnd)
            {
                // An ended proxy was posted to EventCenter by OnEnd, so it is withdrawn before
                // being pooled.
                EventCenter.RemoveParticleEnd(gameObject);
            }
            if (cc != null)
            {
                cc.gameObject.SetActive(false);
                cc.gameObject.transform.SetParent(null, false);
                EventCenter.AddParticleEnd(cc.gameObject);
                cc = null;
            }
            Unload();
        }
        public bool IsActive()
        {
            return !isFree;
        }
        public int GetUId()
        {
            return uuid;
        }

        protected int level = 0;

        public void SetEffectLevel(int level)
        {
            this.level = level;
        }
        void Update()
        {
            if (!manualDestroy)
            {
                // A negative lastTime, including the -1 left by Unload, means no countdown;
                // manualDestroy also suppresses it.
                if (lastTime >= 0)
                {
                    lastTime -= Time.deltaTime;
                    if (lastTime < 0)
                    {
                        OnEnd();
                    }
                }
            }
        }

        /// <summary>
        /// 特效结束之前尽量先把自己移除管理列表
        /// </summary>
        public void OnEnd()
        {
            if (isEnd)
                return;
            isEnd = true;
            transform.parent = null;
            EventCenter.AddParticleEnd(gameObject);
        }
        private static Dictionary<int, A2EffectControl> effectDic = new Dictionary<int, A2EffectControl>();
        private static Dictionary<int, EffectReplay> effectReplayDic = new Dictionary<int, EffectReplay>();
        public static void RemoveControl(int instanceID)
        {
            if (effectDic.ContainsKey(instanceID))
            {
                effectDic.Remove(instanceID);
            }
            if (effectReplayDic.ContainsKey(instanceID))
            {
                effectReplayDic.Remove(instanceID);
            }
        }


        public void SetFXObj(GameObject fx)
        {
            Transform fxTran = fx.transform;
            A2EffectControl newcc = null;
            int id = fx.GetInstanceID();
            // Lookups are cached per instance ID; the EffectReplay below is cached even when
            // absent, storing null so later calls skip GetComponent.
            if (!effectDic.TryGetValue(id, out newcc))
            {
                newcc = daldarel.res.ResUtils.GetOrAddComponent<A2EffectControl>(fx);
                effectDic[id] = newcc;
            }
            fxTran.parent = transform.parent;
            fxTran.localPosition = transform.localPosition;
            fxTran.localRotation = transform.localRotation;
            fxTran.localScale = transform.localScale;

            newcc.lastTime = this.lastTime;
            newcc.manualDestroy = this.manualDestroy;

            EffectReplay ereplay;
            if (!effectReplayDic.TryGetValue(id, out ereplay))
            {
                ereplay = fx.GetComponent<EffectReplay>();
                effectReplayDic[id] = ereplay;
            }
            if (ereplay != null)
            {
                // Level is set before enabling and activating, since either can run
                // EffectReplay.OnEnable, which reads it.
                ereplay.level = level;
                ereplay.enabled = true;
            }
            if (!fx.activeSelf)
                fx.SetActive(true);

            // Must come before the proxy assignment, because Reset nulls it.
            newcc.Reset();
            newcc.proxy = this;
            cc = newcc;
        }
    }
}
