/*
 * Returns a pooled effect to its starting state each time it is enabled, and stops it when
 * disabled, with optional per-level culling. OnEnable restarts disabled Animation components found
 * in children, the serialized animators and the base particle systems. Then, for each tier n from
 * 3 down to 1, it turns particleSystem_n off when level is at least n, and on otherwise.
 * levelStateDic records which tiers were left on, so OnDisable stops and clears only those tiers,
 * plus the base systems.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 动画 特效回收后放回原始的状态
/// </summary>
namespace daldarel
{
    public class EffectReplay : MonoBehaviour
    {
        public Animator[] animators;
        public Animation[] animations;
        public ParticleSystem[] particleSystems;

        /// <summary>
        /// Level used at the last enable; emission is only toggled when the level differs from it,
        /// so repeated enables at one level skip that work.
        /// </summary>
        public int lastLevel = -1;
        public int level;
        public int maxLevel = -999;//表明特效的最高等级
        public ParticleSystem[] particleSystem_1;
        public ParticleSystem[] particleSystem_2;
        public ParticleSystem[] particleSystem_3;
        Dictionary<int, bool> levelStateDic = new Dictionary<int, bool>();
        void OnEnable() 
        {
            // Gathered on every enable, including inactive children, while animators and
            // particleSystems come only from the serialized arrays.
            animations = GetComponentsInChildren<Animation>(true);
            foreach (var a in animations)
            {
                if ((bool)a)
                {
                    // Only disabled components are restarted; OnDisable turns every one off, so
                    // after a recycle each plays again.
                    if (!a.enabled)
                    {
                        a.enabled = true;
                        a.Play();
                    }
                   
                }
            }
            foreach (var ar in animators)
            {
                if ((bool)ar)
                {
                    if (!ar.enabled)
                    {
                        ar.enabled = true;
                        ar.Play(0);
                    }
                   
                }
            }
            foreach (var p in particleSystems)
            {
                if ((bool)p)
                {
                    p.Play();
                }
            }
            // maxLevel lifts level to at least its value; the default -999 never does. Example:
            // level 1 with maxLevel 2 is treated as 2.
            if(maxLevel > level)
                level = maxLevel;
            // Example: level 2 keeps tier 3 playing and turns tiers 2 and 1 off, level 0 plays all
            // three, and level 3 or more turns all three off.
            if (level >= 3)
            {
                // When the level is unchanged the tier stays as the previous enable left it, and
                // its recorded state is not rewritten.
                if (lastLevel != level)
                {
                    foreach (var p in particleSystem_3)
                    {
                        if ((bool)p)
                        {
                            p.Stop();
                            p.Clear();
                            // Emission is switched off as well as stopped, so a later Play
                            // reaching this system, for example from a parent in particleSystems,
                            // emits nothing.
                            var em = p.emission;
                            em.enabled = false;
                        }
                    }
                    levelStateDic[3] = false;
                }
            }
            else
            {
                foreach (var p in particleSystem_3)
                {
                    if ((bool)p)
                    {
                        if (lastLevel != level)//先enable 之后去play，防止特效的tranformid闪烁
                        {
                            var em = p.emission;
                            em.enabled = true;
                        }
                        p.Play();
                    }
                }
                levelStateDic[3] = true;
            }
            if (level >= 2)
            {
                if (lastLevel != level)
                {
                    foreach (var p in particleSystem_2)
                    {
                        if ((bool)p)
                        {
                            p.Stop();

                            var em = p.emission;
                            em.enabled = false;
                            p.Clear();
                        }
                    }
                    levelStateDic[2] = false;
                }
            }
            else
            {
                foreach (var p in particleSystem_2)
                {
                    if ((bool)p)
                    {
                        if (lastLevel != level)//先enable 之后去play，防止特效的tranformid闪烁
                        {
                            var em = p.emission;
                            em.enabled = true;
                        }
                        p.Play();
                    }
                }
                levelStateDic[2] = true;
            }
            if (level >= 1)
            {
                if (lastLevel != level)
                {
                    foreach (var p in particleSystem_1)
                    {
                        if ((bool)p)
                        {
                            p.Stop();

                            var em = p.emission;
                            em.enabled = false;
                            p.Clear();
                        }
                    }
                    levelStateDic[1] = false;
                }
            }
            else
            {
                foreach (var p in particleSystem_1)
                {
                    if ((bool)p)
                    {
                        if (lastLevel != level)//先enable 之后去play，防止特效的tranformid闪烁
                        {
                            var em = p.emission;
                            em.enabled = true;
                        }
                        p.Play();
                    }
                }
                levelStateDic[1] = true;
            }
            lastLevel = level;
        }
        void OnDisable() 
        {

          
            foreach (var ar in animators)
            {
                if ((bool)ar)
                {
                    ar.enabled = false;
                }
            }
            foreach (var a in animations)
            {
                if ((bool)a)
                {
                    if (a.enabled)
                    {
                        a.enabled = false;
                    }                   
                }
            }
            foreach (var p in particleSystems)
            {
                if ((bool)p)
                {
                    p.Stop();
                    p.Clear();
                }
            }
            // Tiers recorded as off were already stopped and cleared when culled, so only tiers
            // left on, or not recorded, need it here.
            if (!levelStateDic.ContainsKey(3) || levelStateDic[3])
            {
                foreach (var p in particleSystem_3)
                {
                    if ((bool)p)
                    {
                        p.Stop();
                        p.Clear();
                    }
                }
            }
            if (!levelStateDic.ContainsKey(2) || levelStateDic[2])
            {
                foreach (var p in particleSystem_2)
                {
                    if ((bool)p)
                    {
                        p.Stop();
                        p.Clear();
                    }
                }
            }
            if (!levelStateDic.ContainsKey(1) || levelStateDic[1])
            {
                foreach (var p in particleSystem_1)
                {
                    if ((bool)p)
                    {
                        p.Stop();
                        p.Clear();
                    }
                }
            }
        }
    }
}
