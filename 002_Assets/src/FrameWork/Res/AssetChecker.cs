/*
 * Validates a loaded avatar resource by adding one message per problem to missList, each prefixed
 * with the given path, and returns false if anything is missing. It checks the skinned mesh, then
 * the material, then the material's shader, and last whether a main-texture property holds a
 * texture. The shader and texture checks run only when the level above them exists.
 */
using System.Collections.Generic;

namespace daldarel.res
{
   public class AssetChecker
   {
      /// <summary>
      /// Property names tried in order; the first one that exists on the material and holds a
      /// texture satisfies the check.
      /// </summary>
      private static string[] mainTextureNames = new string[]
          {
            "_MainTex",
            "_BassRGB",
            "_AlphaClipRGBA",
            "_BassRGB",
            "_BaseRGB"
          };

      public static bool CheckAvatorRes(AvatarRes obj, string path, List<string> missList)
      {
         bool res = true;
         if (obj.SkinnedMesh == null)
         {
            res = false;
            missList.Add(string.Format("{0} 丢失SkinnedMesh", path));
         }

         if (obj.Mtl == null)
         {
            res = false;
            missList.Add(string.Format("{0} 丢失材质", path));
         }
         else
         {
            if (obj.Mtl.shader == null)
            {
               res = false;
               missList.Add(string.Format("{0} 丢失shader", path));
            }
            else
            {
               UnityEngine.Texture tex = null;
               foreach (var name in mainTextureNames)
               {
                  if (obj.Mtl.HasProperty(name))
                  {
                     tex = obj.Mtl.GetTexture(name);
                  }

                  if (tex != null)
                  {
                     break;
                  }
               }

               if (tex == null)
               {
                  res = false;
                  missList.Add(string.Format("{0} 丢失贴图", path));
               }
            }
         }

         return res;
      }
   }
}
