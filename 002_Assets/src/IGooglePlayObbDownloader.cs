/// <summary>
/// Contract for fetching Android expansion files and getting their paths, using a configurable
/// public key.
/// </summary>
public interface IGooglePlayObbDownloader
{
    string PublicKey { get; set; }

    string GetExpansionFilePath();
    string GetMainOBBPath();
    string GetPatchOBBPath();
    void FetchOBB();
}
