/*
 * Records, for each file packed into a combined bundle, which bundle holds it and at what offset,
 * so GetBundleInfo can resolve a file name to that location.
 */
using System.Collections.Generic;

namespace daldarel.res
{
   public class SerBundleCombineNode
   {
      public string File;
      public ulong Offset;
      public bool IsPatch;
   }

   public static class TarBundleMgr
   {
      static Dictionary<string, SerBundleCombineNode> CombineInfo = new Dictionary<string, SerBundleCombineNode>();

      public static void Clear()
      {
         CombineInfo.Clear();
      }

      /// <summary>
      /// files and offset are parallel arrays, so files[i] sits at offset[i] inside bundle; adding
      /// a file name again replaces its earlier entry.
      /// </summary>
      public static void AddCominbeInfo(string bundle, string[] files, ulong[] offset)
      {
         for (int i = 0; i < files.Length; i++)
         {
            var node = new SerBundleCombineNode()
            {
               File = bundle,
               Offset = offset[i],
            };

            CombineInfo[files[i]] = node;
         }
      }

      public static bool GetBundleInfo(string file, out string fileName, out ulong offset)
      {
         // The out values are reset first, so when the file is not found the caller gets an empty
         // name and offset 0.
         fileName = string.Empty;
         offset = 0;
         SerBundleCombineNode node = null;
         if (CombineInfo.TryGetValue(file, out node))
         {
            fileName = node.File;
            offset = node.Offset;

            return true;
         }
         return false;
      }
   }
}
