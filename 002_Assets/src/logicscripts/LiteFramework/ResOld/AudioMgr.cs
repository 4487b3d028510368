/*
 * Plays background music in a fixed set of numbered slots and one-shot sound cues, loading clips
 * on demand through ResMgr and unloading them when no longer used. A music clip is unloaded once
 * no slot refers to its path. Cue paths move between a hot and a cold dictionary keyed by the
 * frame of last play, and when too many are hot the unused cold ones are unloaded in batches. All
 * state is static and shared across callers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace daldarel.res
{
    public class AudioMgr
    {
        const int MAX_BGM_CNT = 5;
        const int MAX_CUE_CNT = 20;

        /// <summary>
        /// Shared buffer for unload batches; only the first count entries passed to UnloadAssets
        /// are meaningful.
        /// </summary>
        static string[] unloadTmp = new string[MAX_CUE_CNT];

        struct BGMPlayJob
        {
            public AudioSource src;
            public int idx;
        }

        struct CuePlayJob
        {
            public AudioSource src;
            public float vol;
        }

        /// <summary>
        /// One pending music request per path; a second request for a path that is still loading is
        /// dropped.
        /// </summary>
        static Dictionary<string, BGMPlayJob> bgmQueue = new Dictionary<string, BGMPlayJob>();

        /// <summary>
        /// Parallel arrays: slot i holds the path and source last played there, and the slot index
        /// must be below MAX_BGM_CNT.
        /// </summary>
        static string[] bgms = new string[MAX_BGM_CNT];
        static AudioSource[] bgmSrcs = new AudioSource[MAX_BGM_CNT];

        static Dictionary<string, CuePlayJob> cueQueue = new Dictionary<string, CuePlayJob>();
        /// <summary>
        /// Path to the frame of its last play; a path lives in at most one of the two dictionaries.
        /// </summary>
        static Dictionary<string, int> cueCold = new Dictionary<string, int>();
        static Dictionary<string, int> cueHot = new Dictionary<string, int>();

        static bool muted = false;

        /// <summary>
        /// Plays at once when the clip is cached, otherwise plays it from OnBGMLoaded once loading
        /// completes.
        /// </summary>
        public static void PlayBGM(AudioSource src, string path, int idx)
        {
            path = UniqueString.ToLower(path);

            if (ResMgr.IsAssetLoaded(path))
            {
                DoPlayBGM(src, path, idx);
            }
            else
            {
                if (!bgmQueue.ContainsKey(path))
                {
                    bgmQueue[path] = new BGMPlayJob()
                    {
                        src = src,
                        idx = idx,
                    };
                    ResMgr.LoadAssetWithCallback(path, OnBGMLoaded);
                }
            }
        }

        private static void OnBGMLoaded(string path)
        {
            BGMPlayJob job;
            if (bgmQueue.TryGetValue(path, out job))
            {
                bgmQueue.Remove(path);
                // The source may have been destroyed while the clip loaded; in that case the play
                // is skipped.
                if (job.src != null)
                {
                    DoPlayBGM(job.src, path, job.idx);
                }
            }
        }

        /// <summary>
        /// Replaces the clip in slot idx, stopping the slot's previous source if it differs, then
        /// unloads the old path when no slot uses it anymore.
        /// </summary>
        private static void DoPlayBGM(AudioSource src, string path, int idx)
        {
            var old = bgms[idx];
            var oldSrc = bgmSrcs[idx];
            if (oldSrc != null && oldSrc != src)
            {
                oldSrc.Stop();
            }

            AudioClip clip = ResMgr.GetAudioClip(path);
            src.clip = clip;
            src.Play();

            bgms[idx] = path;
            bgmSrcs[idx] = src;

            // With slots ["a", "a"], replacing slot 0 with "b" leaves one "a", so "a" stays
            // loaded; replacing slot 1 as well unloads it.
            if (!String.IsNullOrEmpty(old))
            {
                int cnt = 0;
                for (int i = 0; i < bgms.Length; i++)
                {
                    cnt += bgms[i] == old ? 1 : 0;
                }
                if (cnt == 0 && path != old)
                {
                    unloadTmp[0] = old;
                    ResMgr.UnloadAssets(unloadTmp, 1, false);
                }
            }
        }

        public static void Stop(AudioSource src, int idx)
        {
            var old = bgms[idx];
            if (!String.IsNullOrEmpty(old))
            {
                int cnt = 0;
                for (int i = 0; i < bgms.Length; i++)
                {
                    cnt += bgms[i] == old ? 1 : 0;
                }
                // The count includes this slot, so 1 means this slot is the only user of the path.
                if (cnt <= 1)
                {
                    unloadTmp[0] = old;
                    ResMgr.UnloadAssets(unloadTmp, 1, false);
                }

                src.Stop();
            }

            bgms[idx] = string.Empty;
            bgmSrcs[idx] = null;
        }

        /// <summary>
        /// Ignored when muted or when the source is missing or disabled; otherwise plays at once or
        /// after loading, with one pending request per path.
        /// </summary>
        public static void PlayOneShot(AudioSource src, string path, float vol = 1f)
        {
            if (muted || src == null || !src.enabled)
            {
                return;
            }
            path = UniqueString.ToLower(path);
            if (ResMgr.IsAssetLoaded(path))
            {
                DoPlayOneShot(src, path, vol);
            }
            else
            {
                if (!cueQueue.ContainsKey(path))
                {
                    cueQueue[path] = new CuePlayJob()
                    {
                        src = src,
                        vol = vol,
                    };
                    ResMgr.LoadAssetWithCallback(path, OnCueLoaded);
                }
            }
        }

        private static void OnCueLoaded(string path)
        {
            CuePlayJob job;
            if (cueQueue.TryGetValue(path, out job))
            {
                DoPlayOneShot(job.src, path, job.vol);
                cueQueue.Remove(path);
            }
        }

        /// <summary>
        /// Plays the clip and marks its path hot with the current frame; when more than MAX_CUE_CNT
        /// paths are hot, cold paths played within the last 100 frames move to hot, the rest are
        /// unloaded in batches, and the two dictionaries swap.
        /// </summary>
        private static void DoPlayOneShot(AudioSource src, string path, float vol)
        {
            AudioClip clip = ResMgr.GetAudioClip(path);

            if (src != null)
            {
                src.PlayOneShot(clip, vol);
            }

            int now = Time.frameCount;
            cueHot[path] = now;
            cueCold.Remove(path);

            // For example, at frame 1000 a cold path last played at 950 is kept, while one played
            // at 800 is unloaded.
            if (cueHot.Count > MAX_CUE_CNT)
            {
                int idx = 0;
                foreach (var item in cueCold)
                {
                    if (now - item.Value < 100)
                    {
                        cueHot[item.Key] = item.Value;
                    }
                    else
                    {
                        unloadTmp[idx] = item.Key;
                        idx++;
                        if (idx >= MAX_CUE_CNT)
                        {
                            ResMgr.UnloadAssets(unloadTmp, idx, false);
                            idx = 0;
                        }
                    }
                }
                if (idx > 0)
                {
                    ResMgr.UnloadAssets(unloadTmp, idx, false);
                }
                cueCold.Clear();
                //swap
                var tmp = cueCold;
                // After the swap every hot path becomes cold and the new hot set starts empty,
                // except for the recently played cold paths just carried over.
                cueCold = cueHot;
                cueHot = tmp;
            }
        }

        /// <summary>
        /// Resets queues, caches and mute; only slot sources still playing are stopped and
        /// released, and no assets are unloaded.
        /// </summary>
        public static void Clear()
        {
            bgmQueue.Clear();
            cueQueue.Clear();
            cueHot.Clear();
            cueCold.Clear();
            muted = false;
            for (int i = 0; i < MAX_BGM_CNT; i++)
            {
                if (bgmSrcs[i] != null && bgmSrcs[i].isPlaying)
                {
                    bgmSrcs[i].Stop();
                    bgmSrcs[i] = null;
                }
            }
        }
        /// <summary>
        /// Drops pending cues and unloads every cached cue path, cold then hot, in batches of
        /// MAX_CUE_CNT; music slots are untouched.
        /// </summary>
        public static void ClearUnused()
        {
            cueQueue.Clear();
            int idx = 0;
            foreach (var item in cueCold)
            {
                unloadTmp[idx] = item.Key;
                idx++;
                if (idx >= MAX_CUE_CNT)
                {
                    ResMgr.UnloadAssets(unloadTmp, idx, false);
                    idx = 0;
                }
            }
            cueCold.Clear();
            if (idx > 0)
            {
                ResMgr.UnloadAssets(unloadTmp, idx, false);
            }
            idx = 0;
            foreach (var item in cueHot)
            {
                unloadTmp[idx] = item.Key;
                idx++;
                if (idx >= MAX_CUE_CNT)
                {
                    ResMgr.UnloadAssets(unloadTmp, idx, false);
                    idx = 0;
                }
            }
            cueHot.Clear();
            if (idx > 0)
            {
                ResMgr.UnloadAssets(unloadTmp, idx, false);
            }
        }

        /// <summary>
        /// Only PlayOneShot checks this flag; music playback is unaffected.
        /// </summary>
        public static void Mute(bool mute)
        {
            muted = mute;
        }
    }
}
