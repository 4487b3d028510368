/*
 * Tries each bootstrap URL in order as a coroutine. Each response is downloaded with WWW and
 * parsed against the running app version. The first URL that yields a Bootstrap is stored through
 * DaldarelGlobal.SetBootCfg, and the loop stops there. Download errors and parse exceptions are
 * only logged before the next URL is tried. Afterwards a CHECKRES_EVENT tells Lua whether any URL
 * succeeded, and an empty array counts as failure. The notification is skipped when no GameLuaMain
 * instance exists.
 */
using System;
using LitJson;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using daldarel;
using daldarel.Service;

/// <summary>
/// Automatically select necessary ResUpdate routine.
/// </summary>
public static class CheckResRoutine
{
    /// <summary>
    /// Validate bootstrapUrls, use the first one that can be downloaded and parsed.
    /// </summary>
    /// <param name="urls">URLs.</param>
    public static IEnumerator SetBootstrapFromUrl(string[] urls)
    {
        bool optSuc = false;
        foreach (string url in urls)
        {
            Bootstrap boot = null;
            // The timestamp suffix makes each request URL distinct, so a cached copy of an older
            // response is not returned.
            string requestUrl = CheckResUtil.AppendRandomUrlSuffix(url);
            Log.UnityLine(string.Format("Request bootstrap : {0}", requestUrl));

            // Download from url.
            WWW www = new WWW(requestUrl);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Log.UnityLine(string.Format("Failed to get {0}:{1}", requestUrl, www.error));
            }
            else
            {
                try
                {
                    // Parsing is wrapped so that one malformed response is logged and the
                    // remaining URLs are still tried.
                    boot = Bootstrap.CreateFromJson(www.text, Application.version);
                }
                catch (Exception e)
                {
                    Log.UnityLine(string.Format("Parse bootstrap string failed: {0} | {1}", e.ToString(), www.text));
                }
            }

            if (boot != null)
            {
                DaldarelGlobal.SetBootCfg(boot);
                optSuc = true;
                break;
            }
            else
            {
                boot = null;
            }
        }

        if (optSuc)
        {
            if (GameLuaMain.Instance != null)
                GameLuaMain.Instance.LuaNotify(GameLuaMain.NotifyType.CHECKRES_EVENT, "BOOTSTRAP_UPDATE_SUC");
        }
        else
        {
            if (GameLuaMain.Instance != null)
                GameLuaMain.Instance.LuaNotify(GameLuaMain.NotifyType.CHECKRES_EVENT, "BOOTSTRAP_UPDATE_FAIL");
        }
    }
}
