/*
 * Tracks when a visual effect has finished and reports its end. At Start it gathers the
 * ParticleSystem and NoPSEffectControl on its own object, or, if it has neither, on its direct
 * children only. Each LateUpdate then prunes finished entries. Once none remain, or the optional
 * countdown in Update runs out, OnEnd either hands the end to the owning EffectProxy or detaches
 * the object and posts it to EventCenter. Reset rearms everything for reuse.
 */
using UnityEngine;
using System.Collections.Generic;

namespace daldarel
{
    /// <summary>
    /// this class is the old effect control part
    /// </summary>
    public class A2EffectControl : MonoBehaviour
    {
       
        /// <summary>
        /// Entries before psActiveCnt are still running; LateUpdate swaps finished ones behind that
        /// count instead of removing them, so Reset can rearm the whole list just by restoring the
        /// count.
        /// </summary>
        List<ParticleSystem> ps;
        int psActiveCnt = 0;
        List<NoPSEffectControl> anims;
        int animActiveCnt = 0;
        bool isAlive = false;
        bool isEnd = false;

        public bool manualDestroy = false;
        /// <summary>
        /// Countdown in seconds, copied in by EffectProxy.SetFXObj; any value below 0.001, such as
        /// the default -1, means no time limit.
        /// </summary>
        public float lastTime = -1;

        public EffectProxy proxy;
        void Start()
        {
            isAlive = true;
            ps = new List<ParticleSystem>();
            anims = new List<NoPSEffectControl>();
            bool nochild = true;
            // 自己可能是粒子或动画
            ParticleSystem gobj = this.GetComponent<ParticleSystem>();
            if (gobj != null)
            {
                ps.Add(gobj);
                nochild = false;
            }
            NoPSEffectControl noc = GetComponent<NoPSEffectControl>();
            if (noc != null)
            {
                anims.Add(noc);
                nochild = false;
            }
            if (nochild)
            {
                Transform tran = this.transform;
                int l = tran.childCount;
                Component c;
                for (int i = 0; i < l; i++)
                {
                    c = tran.GetChild(i);
                    gobj = c.GetComponent<ParticleSystem>();
                    if (gobj != null)
                    {
                        ps.Add(gobj);
                    }
                    noc = c.GetComponent<NoPSEffectControl>();
                    if (noc != null)
                    {
                        anims.Add(noc);
                    }
                }
            }
            psActiveCnt = ps.Count;
            animActiveCnt = anims.Count;
            if(manualDestroy) // 手动destroy的时候，就不需要调用update等
            {
                // With the component disabled neither the timer nor the pruning runs, and Reset
                // keeps it disabled, so the effect ends only through an explicit OnEnd call.
                enabled = false;
            }
        }
        void OnEnable()
        {
            // OnEnable runs before Start on first activation, so the lists are still null here and
            // Reset skips them; passing false also leaves trails untouched.
            Reset(false);
        }

        public void Reset(bool clearTail = true)
        {
            isAlive = true;
            isEnd = false;
            // Proxy is cleared here, so an owner has to assign it after calling Reset, as SetFXObj
            // does.
            proxy = null;
            if (!manualDestroy)
            {
                enabled = true;
            }
            if(anims != null && anims.Count > 0)
            {
                foreach(var anim in anims)
                {
                    anim.Reset();
                }
            }
            if(ps != null)
            {
                psActiveCnt = ps.Count;
                animActiveCnt = anims.Count;
            }
            if (clearTail)
            {
                ClearTailRender();
            }
        }

        void Update()
        {
            
            if (isEnd)
                return;
            if (lastTime >= 0.001)
            {
                lastTime -= Time.deltaTime;
                if (lastTime < 0.001)
                {
                    OnEnd();
                }
            }
            
        }
        void LateUpdate()
        {
            if(isEnd)
                return;
            isAlive = false;
            int i;
            // Walks backwards so the entry swapped in from the tail has already been checked.
            // Example: systems A, B, C with B finished: B is swapped with C, giving A, C, B and a
            // count of 2.
            for (i = psActiveCnt - 1; i >= 0; i--)
            {
                if (!ps[i].IsAlive())
                {
                    ParticleSystem tmp = ps[i];
                    ps[i] = ps[psActiveCnt - 1];
                    ps[psActiveCnt - 1] = tmp;
                    psActiveCnt--;
                }
                else
                {
                    isAlive = true;
                }
            }
            // Each DoUpdate call also advances that control's timer, so this loop is what drives
            // those lifetimes.
            for (i = animActiveCnt - 1; i >= 0; i--)
            {
                if (!anims[i].DoUpdate())
                {
                    NoPSEffectControl tmp = anims[i];
                    anims[i] = anims[animActiveCnt - 1];
                    anims[animActiveCnt - 1] = tmp;
                    animActiveCnt--;
                }
                else
                {
                    isAlive = true;
                }
            }
            if (!manualDestroy && !isAlive)
            {
                OnEnd();
            }
                
        }
        public void OnEnd()
        {
            if (isEnd)
                return;
            isEnd = true;
            if (proxy != null)
            {
                proxy.OnEnd();
            }
            else
            {
                this.transform.parent = null;
                EventCenter.AddParticleEnd(gameObject);
                isAlive = false;
            }
        }

        public void ClearTailRender()
        {
            EffectUtil.ClearTrailRenderer(gameObject);
        }

        void OnDestroy()
        {
            // The Unity bool conversion is false once the native object is gone, so the instance
            // ID is only read from a live object.
            if ((bool)gameObject)
            {
                EffectProxy.RemoveControl(gameObject.GetInstanceID());
            }
        }
    }
}
