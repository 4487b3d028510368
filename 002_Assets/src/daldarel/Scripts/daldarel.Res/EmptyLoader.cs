/*
 * Implements every abstract loader operation as a no-op. Loads and preloads do nothing, existence
 * checks report false and shader loading returns null. Since none of these add cache entries, the
 * base class lookups find nothing.
 */
using UnityEngine;
using System;

namespace daldarel.res
{
    public class EmptyLoader : ILoader
    {
        public override void LoadLevelAsync(int id, string scene, bool additive)
        {
            // empty
        }

        public override void PreloadAssetsAsync(int id, string[] list, bool multi)
        {
            // empty
        }

        public override void PreloadAsset(string path, Action<string> onResLoaded)
        {
            // empty
        }

        public override void LoadSync(string path)
        {
            // empty
        }

        public override bool IsPrefabExist(string path)
        {
            return false;
        }

        /// <summary>
        /// Overrides the base version, which decrements reference counts, so finishing a preload
        /// does no bookkeeping here.
        /// </summary>
        public override void OnPreloadDone(string[] path, int cnt)
        {

        }

        public override bool IsFileExist(string path, string type)
        {
            return false;
        }

        public override Shader DoLoadShader(string path, string name)
        {
            return null;
        }
    }
}
