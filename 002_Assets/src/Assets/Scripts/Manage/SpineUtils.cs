/*
 * spines maps a host object's instance id to the instance loaded under it, so each host holds at
 * most one, and LoadSpine removes the previous one first. DestroySpine accepts either the host or
 * the loaded instance. GetDuration searches the given object itself when it is not a registered
 * host.
 */
using System.Collections.Generic;
using UnityEngine;
using daldarel.res;

namespace daldarel
{
    // Spine动画挂点：LoadSpine把spine预制体(ResMgr加载)实例化到go下，之后DestroySpine/GetDuration都按同一个go找它。
    // 工程里没有Spine运行时，动画时长从预制体上的Animation/Animator剪辑里取。
    public static class SpineUtils
    {
        /// <summary>
        /// Entries stay until DestroySpine or a later LoadSpine removes them, even after the host
        /// has been destroyed.
        /// </summary>
        private static readonly Dictionary<int, GameObject> spines = new Dictionary<int, GameObject>();

        public static object LoadSpine(string path, GameObject go)
        {
            if (go == null)
            {
                throw new System.ArgumentNullException("go");
            }
            // Runs before loading, so a failed load still leaves the host with no instance.
            DestroySpine(go);
            GameObject spine = ResMgr.GetGameObject(path, false);
            if (spine == null)
            {
                Service.Log.UnityWarning("[SpineUtils] spine not found: " + path);
                return null;
            }
            // Passing false keeps the prefab's local position, rotation and scale relative to the
            // host instead of its world placement.
            spine.transform.SetParent(go.transform, false);
            spines[go.GetInstanceID()] = spine;
            return spine;
        }

        // go可以是LoadSpine的挂点，也可以是它返回的spine对象
        public static void DestroySpine(GameObject go)
        {
            if (go == null)
            {
                return;
            }
            GameObject spine;
            if (spines.TryGetValue(go.GetInstanceID(), out spine))
            {
                spines.Remove(go.GetInstanceID());
                if (spine != null)
                {
                    // Object.Destroy is deferred to the end of the frame, so the old instance may
                    // still be visible during the current frame.
                    Object.Destroy(spine);
                }
                return;
            }
            // When go is the loaded instance itself, it is found by a linear search over values.
            // Returning right after Remove avoids continuing an enumeration of a dictionary that
            // has changed.
            foreach (var kv in spines)
            {
                if (kv.Value == go)
                {
                    spines.Remove(kv.Key);
                    Object.Destroy(go);
                    return;
                }
            }
        }

        // 没有该动画时为0
        public static float GetDuration(GameObject go, string animName)
        {
            if (go == null)
            {
                return 0f;
            }
            GameObject spine;
            if (!spines.TryGetValue(go.GetInstanceID(), out spine) || spine == null)
            {
                spine = go;
            }
            // Legacy Animation clips, including those on inactive children, are searched first,
            // then the clips of each Animator controller by name. The first match wins, and its
            // length is in seconds.
            foreach (Animation anim in spine.GetComponentsInChildren<Animation>(true))
            {
                AnimationClip clip = anim.GetClip(animName);
                if (clip != null)
                {
                    return clip.length;
                }
            }
            foreach (Animator animator in spine.GetComponentsInChildren<Animator>(true))
            {
                if (animator.runtimeAnimatorController == null)
                {
                    continue;
                }
                foreach (AnimationClip clip in animator.runtimeAnimatorController.animationClips)
                {
                    if (clip != null && clip.name == animName)
                    {
                        return clip.length;
                    }
                }
            }
            return 0f;
        }
    }
}
