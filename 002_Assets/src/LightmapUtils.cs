/*
 * Returns the colour texture of the first loaded lightmap, or null when the scene has none.
 */
using UnityEngine;

namespace daldarel
{
public class LightmapUtils
{
	public static Texture2D GetDefaultLightmap()
	{
		LightmapData[] lst = LightmapSettings.lightmaps;
		if( lst.Length == 0)
		{
			return null;
		}
		return lst[0].lightmapColor;
	}
}
}
