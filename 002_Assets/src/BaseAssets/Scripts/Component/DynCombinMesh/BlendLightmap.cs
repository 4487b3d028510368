/*
 * Holds two lightmap textures and a blend weight and, whenever one is set, pushes it to a global
 * shader property (_LightMap0, _LightMap1 or _LightBlend), so every shader that reads those names
 * sees the change at once; Start and Update do nothing.
 */
using UnityEngine;

public class BlendLightmap : MonoBehaviour
{
    public float blend;
    public string lightmap0Name;
    public string lightmap1Name;
    public Texture2D lightmap0;
    public Texture2D lightmap1;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetLightmap0(string name, Texture2D map)
    {
        lightmap0Name = name;
        lightmap0 = map;
        Shader.SetGlobalTexture("_LightMap0", lightmap0);
    }

    public void SetLightmap1(string name, Texture2D map)
    {
        lightmap1Name = name;
        lightmap1 = map;
        Shader.SetGlobalTexture("_LightMap1", lightmap1);
    }

    public void SetLightmapBlend(float v)
    {
        blend = v;
        Shader.SetGlobalFloat("_LightBlend", v);
    }
}
