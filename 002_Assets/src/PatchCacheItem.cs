/// <summary>
/// Serializable pairing of a file name with its hash string for patch caching.
/// </summary>
[System.Serializable]
public struct PatchCacheItem
{
    public string hash;
    public string fileName;
}
