/*
 * Decides whether bundles count as available for runtime download. Init looks for a
 * runtime_downloading marker file in the writable path. After that, CheckBundle reports every
 * bundle as existing and current when the marker was found, and as absent otherwise. Init must run
 * before CheckBundle, because until then the flag stays false.
 */
using static daldarel.res.ABConfig;
using System.IO;
using daldarel;
using daldarel.res;

public class ABFileManagerRemote
{
    private static ABFileManagerRemote instance;
    public static ABFileManagerRemote Instance
    {
        get
        {
            if(instance == null)
            {
                instance = new ABFileManagerRemote();
            }
            return instance;
        }
    }

    bool useRuntimeDownloading = false;
    public void Init()
    {
        useRuntimeDownloading = File.Exists(ResUtils.GetGoodPathForWrite("runtime_downloading"));
        daldarel.Service.Log.UnityLine("[ABFileManagerRemote] Init useRuntimeDownloading:" + useRuntimeDownloading);
    }

    /// <summary>
    /// No file is read on either branch, so takeARest is left unchanged.
    /// </summary>
    public void CheckBundle(ABNodeBase node, ref int takeARest ,out bool isExist, out bool isExpired)
    {
        if(!useRuntimeDownloading)
        {
            isExist = false;
            isExpired = false;
            return;
        }

        isExist = true;
        isExpired = false;
        return;
    }
}
