/*
 * A ScriptableObject holding an atlas's sprites and its texture. GetSpr finds a sprite by name
 * through a dictionary that is built on first use. GetTex falls back to the texture of the first
 * non-null sprite when tex is unset.
 */
using System.Collections.Generic;
using UnityEngine;

// 图集资源: 图集内的所有图片 + 整张贴图 (RawImage 使用)
public class SpriteAtlasProxy : ScriptableObject
{
    public Sprite[] sprs;
    public Texture tex;

    private Dictionary<string, Sprite> sprDict;
    private Sprite[] sprDictSrc;

    public Sprite GetSpr(string name)
    {
        if (sprs == null || string.IsNullOrEmpty(name))
        {
            return null;
        }
        // The cache is rebuilt whenever sprs refers to a different array than the one it was built
        // from; this is a reference comparison, so changing elements inside the same array does
        // not trigger a rebuild.
        if (sprDict == null || sprDictSrc != sprs)
        {
            sprDict = new Dictionary<string, Sprite>(sprs.Length);
            sprDictSrc = sprs;
            for (int i = 0; i < sprs.Length; i++)
            {
                // 同名取第一个
                if (sprs[i] != null && !sprDict.ContainsKey(sprs[i].name))
                {
                    sprDict[sprs[i].name] = sprs[i];
                }
            }
        }
        Sprite spr;
        sprDict.TryGetValue(name, out spr);
        return spr;
    }

    public Texture GetTex()
    {
        if (tex != null)
        {
            return tex;
        }
        // 没有单独记录贴图时, 用图集图片共用的贴图
        if (sprs != null)
        {
            for (int i = 0; i < sprs.Length; i++)
            {
                if (sprs[i] != null)
                {
                    return sprs[i].texture;
                }
            }
        }
        return null;
    }
}
