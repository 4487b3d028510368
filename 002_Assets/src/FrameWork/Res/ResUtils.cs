/*
 * Builds file paths under the streaming-assets and persistent-data folders, and adds a component
 * to a GameObject only when the object lacks one.
 */
using System.IO;
using UnityEngine;

namespace daldarel.res
{
    public static class ResUtils
    {
        /// <summary>
        /// Read once when the class is first used and shared by every streaming-asset helper except
        /// the Android one, which reads the property directly.
        /// </summary>
        private static readonly string StreamingAssetPath = Application.streamingAssetsPath;

        public static T GetOrAddComponent<T>(GameObject g) where T : Component
        {
            var ret = g.GetComponent<T>();
            if (ret == null)
            {
                ret = g.AddComponent<T>();
            }
            return ret;
        }

        public static string GetStreamingAssetPath4WWW(string name)
        {
            return Path.Combine("file://" + StreamingAssetPath, name);
        }

        public static string GetStreamingAssetPath(string name)
        {
            return Path.Combine(StreamingAssetPath, name);
        }

        public static string GetPersistentDataPath(string name)
        {
            return Path.Combine(Application.persistentDataPath, name);
        }

        public static string GetGoodPathForWrite(string path)
        {
            return Path.Combine(StreamingAssetPath, path);
        }

        public static string getAndroidFilePathInAssets(string filepath)
        {
            // Replaces backslashes with forward slashes in the combined path.
            return Path.Combine(Application.streamingAssetsPath, filepath).Replace("\\", "/");
        }
    }
}
