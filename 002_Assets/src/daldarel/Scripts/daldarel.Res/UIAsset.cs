/*
 * A ScriptableObject UI asset whose Unload passes itself to Resources.UnloadAsset.
 */
using UnityEngine;

namespace daldarel.res
{
    // UI资源 (ILoader.GetUI / UnloadUI)
    public class UIAsset : ScriptableObject
    {
        public void Unload()
        {
            Resources.UnloadAsset(this);
        }
    }
}
