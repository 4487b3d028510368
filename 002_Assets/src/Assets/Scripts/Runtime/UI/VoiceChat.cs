/*
 * Records and plays voice clips by calling methods on the current Android activity, and tracks
 * their completion with two status flags. The Java objects are fetched lazily on the first
 * CallJavaFunc, after CheckDirs has created the MyVoices and OtherVoices folders under the
 * persistent data path. StartRecord passes one fixed file path under MyVoices. The finish
 * callbacks set a flag to 1, and the matching getter returns that value once before resetting it
 * to -1, so a caller that polls sees each completion a single time.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using daldarel.Service;

namespace daldarel.ui
{
   
    public class VoiceChat : MonoBehaviour
    {
        private AndroidJavaClass jc;
	    private AndroidJavaObject jo;
	    private bool is_inited = false;
	    
	    /// <summary>
	    /// Status values: -1 means nothing pending, 0 means a recording was started, and 1 means
	    /// the finish callback has run and its status has not been read yet.
	    /// </summary>
	    int record_status = -1;
	    int play_status = -1;
	    
        void Init()
        {
            // 创建文件目录
            CheckDirs();
            
            // 初始化Java直接层对象
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
            jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); 
        }

        public void CheckDirs()
        {
            const string my_dir = @"/MyVoices";
            {
                string root_dir = Application.persistentDataPath + my_dir;
                if (!Directory.Exists(root_dir))
                {
                    Directory.CreateDirectory(root_dir);
                }
            }
            
            const string other_dir = @"/OtherVoices";
            {
                string root_dir = Application.persistentDataPath + other_dir;
                if (!Directory.Exists(root_dir))
                {
                    Directory.CreateDirectory(root_dir);
                }
            }
            
            // my_voice_path is set only here, which is why StartRecord runs CheckDirs before
            // passing the path.
            my_voice_path = Application.persistentDataPath + "/MyVoices/ej_m1_record.amr";
        }

        string my_voice_path = @"";
        
        public void StartRecord()
        {
            record_status = 0;
            CheckDirs();
            CallJavaFunc("StartRecord", my_voice_path);
        }
        
        public void StopRecord()
        {
            CallJavaFunc("StopRecord", "");
        }
        
        public void PlayVoice(String filename)
        {
            // filename is relative to the persistent data path; for example, "OtherVoices/a.amr"
            // resolves to a file inside the OtherVoices folder.
            var path_name = Path.Combine(Application.persistentDataPath, filename);
            Log.UnityLine("PlayVoice==================" + path_name);
            CallJavaFunc("PlayVoice", path_name);
        }

        // record/play callback
        public void FinishRecordCallback(string msg)
        {
            record_status = 1;
            Log.UnityLine("FinishRecordCallback================");
        }
        public void FinishPlayCallback(string msg)
        {
            play_status = 1;
            Log.UnityLine("FinishPlayCallback================");
        }
        
        public int GetRecordStatus()
        {
            int record_status_ret = record_status;
            // Only a finished status is consumed; 0 and -1 are returned without change.
            if (record_status == 1)
            { 
                Log.UnityLine("GetRecordStatus================11111111111111111111111");
                record_status = -1;
            }
            return record_status_ret;
        }

        public int GetPlayStatus()
        {
            int play_status_ret = play_status;
            if (play_status == 1)
            {
                Log.UnityLine("GetPlayStatus================11111111111111111111111");
                play_status = -1;
            }
            
            return play_status_ret;
        }
        
        /// <summary>
        /// 调用 Java 方法
        /// </summary>
        private void CallJavaFunc(string func_name, string param)
        {
            if (!is_inited)
            {
                is_inited = true;
                Init();
            }

            // If the activity object could not be obtained, the call is skipped silently.
            if (jo == null) return;
            
            jo.Call(func_name,param);
        }

        void Uninit()
        {
            record_status = -1;
            play_status = -1;
            // Clearing is_inited makes the next CallJavaFunc run Init again and fetch fresh Java
            // objects.
            is_inited = false;
            jc = null;
            jo = null;
        }

        void OnDestroy()
        {
            Uninit();
        }
    }
}
