/*
 * Reference-counts textures for all collectors in one static table. Collect adds one count per
 * array entry and Unload removes one, calling Resources.UnloadAsset when a texture's count reaches
 * zero.
 */
using System.Collections.Generic;
using UnityEngine;

namespace daldarel.res
{
    public class TextureCollector : MonoBehaviour
    {
        static Dictionary<Texture, int> texRefs = new Dictionary<Texture, int>();

        public Texture[] textures;

        public void Collect()
        {
            for (int i = 0; i < textures.Length; i++)
            {
                int refs = 0;
                texRefs.TryGetValue(textures[i], out refs);
                texRefs[textures[i]] = refs + 1;
            }
        }

        public void Unload()
        {
            for (int i = 0; i < textures.Length; i++)
            {
                int refCnt = 0;
                var tex = textures[i];
                // Textures that were never collected are skipped. For example, two collectors
                // sharing a texture raise its count to 2, and it is unloaded only on the second
                // Unload.
                if (texRefs.TryGetValue(tex, out refCnt))
                {
                    --refCnt;
                    if (refCnt == 0)
                    {
                        Resources.UnloadAsset(tex);
                        texRefs.Remove(tex);
                    }
                    else
                    {
                        texRefs[tex] = refCnt;
                    }
                }
            }
        }
    }
}
