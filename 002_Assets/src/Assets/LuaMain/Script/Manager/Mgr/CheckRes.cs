/*
 * A startup MonoBehaviour that prepares the game before the main scene loads. Start reads channel
 * settings from StreamingAssets and initialises the vendor. It then creates the persistent
 * directories and copies the listed data files from StreamingAssets into persistent storage when
 * they are missing. Finally it creates a persistent EventSystem, initialises shaders and loads the
 * LuaMain scene. The application lifecycle callbacks flush or close the log, and losing focus also
 * notifies Lua.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using AOT;
using Misc;
using daldarel;
using daldarel.res;
using static daldarel.res.ABConfig;
using UnityEngine;
using UnityEngine.SceneManagement;



using UnityEngine.Rendering;

public class CheckRes : SingletonComponent<CheckRes>
{
	void LoadManifestAsync(Action doneCb)
	{
	}

	void LoadLuaScriptABAsync( Action doneCb)
	{
	}
	
	/// <summary>
	/// Flattens JSON recursively. Each object member passes its key down, so a string leaf is
	/// stored under the key of its nearest member; for example, {"a":{"b":"x"}} yields b mapped to
	/// x. Dictionary.Add throws on a repeated key, and other value types are only logged.
	/// </summary>
	private static void ParseDictStrStrParcel(JSONObject obj, Dictionary<string, string> dict, string tbl_key = null)
	{
		switch(obj.type)
		{
			case JSONObject.Type.OBJECT:		
				for(int i=0;i<obj.list.Count;i++)
				{
					string key = (string)obj.keys[i];
					JSONObject val = (JSONObject)obj.list[i];

					ParseDictStrStrParcel(val, dict, key);
				}
				break;
			
			case JSONObject.Type.STRING:

				if(tbl_key == null)
				{
					Debug.LogErrorFormat("string {0} has no key", obj.str);
					break;
				}

				dict.Add(tbl_key, obj.str);
				break;

			default:
				Debug.LogError("Should NOT be here");
				break;
		}
	}

	private void ParseJsonDictStrStrData(byte[] data, Dictionary<string, string> dict)
	{
		string contents = System.Text.Encoding.UTF8.GetString(data);
		JSONObject jsonData = new JSONObject(contents, false);
		if(jsonData == null)
		{
			Debug.LogErrorFormat("{0} jsonData is null!", data);
		}
		
		ParseDictStrStrParcel(jsonData, dict);
	}

	static string[] persistentDir = new string[]{
		"spb",
	};

	static string[] persistentData = new string[]{
		"spb/s2c.spb",
		"spb/c2s.spb",
		"spb/udp.spb",
	};

	IEnumerator Start()
	{
		string urlChannelCfg = GetStreamingAssetPath("channel_cfg.json");
		WWW www = new WWW(urlChannelCfg);
		yield return www;
		// If the request fails, the channel config is left as it was and startup continues.
		if(string.IsNullOrEmpty(www.error))
		{
			DaldarelGlobal.channelCfg = LitJson.JsonMapper.ToObject<Dictionary<string, string>>(www.text);
		}

		//不能在lua里面调用初始化，因为有些初始化（比如日志上报）比较早，所以还是要提前C#调用
		DaldarelGlobal.GetVendor().init();

		foreach(var dir in persistentDir)
		{
			MakeSureDir(dir);
		}

		foreach (var data in persistentData)
		{
			// Files already present are never overwritten, so only missing ones are copied from
			// StreamingAssets.
			if (CheckNeedUpdate(data))
			{
				string url = Path.Combine(Application.streamingAssetsPath, data);
				// Where the StreamingAssets path is a URL, such as inside an Android APK, File
				// cannot read it, so WWW is used; otherwise the file is read directly.
				if(url.Contains("://"))
				{
					www = new WWW(url);
					yield return www;
					WriteFile(data, www.bytes);
				}
				else
				{
				 	WriteFile(data, File.ReadAllBytes(url));
				}
			}
		}

		GameObject eventSystem = Instantiate(Resources.Load<GameObject>("Start/EventSystem")) as GameObject;
		DontDestroyOnLoad(eventSystem);
		eventSystem.name = "EventSystem";

		ShaderMgr.Init();

		SceneManager.LoadSceneAsync("LuaMain");
	}

	static void MakeSureDir(string dir)
	{
		string persistentPath = Path.Combine(Application.persistentDataPath, dir);
		if(!Directory.Exists(persistentPath))
		{
			Directory.CreateDirectory(persistentPath);
		}
	}

	static bool CheckNeedUpdate(string file)
	{
		string filePath = Path.Combine(Application.persistentDataPath, file);
		if (File.Exists(filePath))
		{
			return false;
		}

		return true;
	}

	static void WriteFile(string file, byte[] data)
	{
		string filePath = Path.Combine(Application.persistentDataPath, file);

		File.WriteAllBytes(filePath, data);
	}

	private bool CanLoadNewLv = false;
	private void Update()
	{
		if(CanLoadNewLv)
		{
			CanLoadNewLv = false;
            ResMgr.LoadLevelAsync(-99, "StageMgr", false);
		}
	}

	private void OnApplicationQuit()
    {
		Debug.Log("CheckRes:Application Quit");
        daldarel.Service.Log.Close();
    }

    private void OnApplicationPause(bool paused)
    {
		if (paused)
        {
            Debug.Log("CheckRes:OnApplicationPause");
            // Flushing on pause keeps buffered log lines if the process is killed while in the
            // background.
            daldarel.Service.Log.Flush();
        }
    }

    private void OnApplicationFocus(bool hasFocus)
	{
		if(!hasFocus)
		{
			Debug.Log("CheckRes:LostFocus");
			daldarel.Service.Log.Flush();
			GameLuaMain.Instance?.LuaNotify(GameLuaMain.NotifyType.UNITY_EVENT, "LostFocus");
		}
	}

	private static string GetStreamingAssetPath(string name)
	{
		return "file://" + Path.Combine(Application.streamingAssetsPath, name);
	}
}
