/*
 * A contract with no state: each implementer decides what loading and unloading involve.
 */
namespace daldarel.res
{
    // 需要在加载完成/卸载时做额外处理的资源 (ILoader.OnAssetLoaded / DoUnloadAssetAsync)
    public interface IAsset
    {
        void OnLoaded();
        void Unload();
    }
}
