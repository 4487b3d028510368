/*
 * Base platform hooks that CheckResAB calls at fixed points: Awake, Start, vendor init, the
 * enter-game setup and pause. It also provides default ways to copy StreamingAssets files and to
 * read the bundled bootstrap.json. Init must be called first, because LoadBootstrap reports errors
 * through the stored CheckResAB.
 */
using System.Collections;
using daldarel;
using daldarel.res;
using daldarel.Service;
using UnityEngine;

public class CheckResPlatformManager
{
    protected CheckResAB mono;
    
    /// <summary>
    /// Waits one second, then forces landscape and allows auto-rotation only between the two
    /// landscape orientations.
    /// </summary>
    public IEnumerator FixOrientation()
    {
        yield return new WaitForSeconds(1f);
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        Screen.orientation = ScreenOrientation.AutoRotation;
            
        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;
    } 
    
    public void Init(CheckResAB m)
    {
        mono = m;
        Log.UnityLine("PlatformManager:Init");
    }

    protected string bootstrapStr;
    public string BootstrapStr => bootstrapStr;

    public virtual void CheckResAwake()
    {
        
    }
    
    public virtual void OnStart()
    {
        
    }

    /// <summary>
    /// The default has no OBB step and jumps straight to FetchingOBBDone. Update then starts
    /// waiting for the platform grant.
    /// </summary>
    public virtual void OnVendorInitDone()
    {
        CheckResAB.curState = CheckResAB.State.FetchingOBBDone;
    }

    public virtual void OnEnterGameInit()
    {
        
    }

    /// <summary>
    /// Copies synchronously with File I/O. If the source is missing, it only logs, leaving the
    /// target absent. It yields once before finishing.
    /// </summary>
    public virtual IEnumerator CopyStreamingAssetTo(string fileName, string tarPath)
    {
        var path = ResUtils.GetStreamingAssetPath(fileName);
        if (System.IO.File.Exists(path))
        {
            System.IO.File.WriteAllBytes(tarPath, System.IO.File.ReadAllBytes(path));
            Log.UnityLine(string.Format("[checkres] CopyStreamingAssetTo copy success: {0} -> {1}", fileName, tarPath));
        }
        else
        {
            Log.UnityLine(string.Format("[checkres] CopyStreamingAssetTo copy failed! {0} not exist!", fileName));   
        }

        yield return null;
    }

    public virtual string GetBootstrapPath()
    {
        var path = ResUtils.GetStreamingAssetPath4WWW("bootstrap.json");
        Log.UnityLine("[checkres] GetBootstrapPath " +  path);
        return path;
    }

    /// <summary>
    /// bootstrapStr is set only on success. On error the retry dialog is shown and the previous
    /// value is kept.
    /// </summary>
    public virtual IEnumerator LoadBootstrap(string f)
    {
        WWW www = new WWW(f);
        yield return www;

        if (mono.CheckHttpError(www, LangMgr.GetLang(LangMgr.LangTable.ErrMsg1) + " bootstrap.json", true))
        {
            yield break;
        }
        
        bootstrapStr = System.Text.Encoding.UTF8.GetString(www.bytes);
        www.Dispose();
    }
    
    public virtual IEnumerator DownloadingLuaMd5()
    {
        yield return null;
    }

    public virtual void OnApplicationPause(bool paused)
   {
       
   }
}
