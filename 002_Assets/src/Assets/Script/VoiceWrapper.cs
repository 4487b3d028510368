/*
 * Wraps a native voice plugin for recording, playback and upload. Start adds the plugin component
 * and initializes it. It subscribes handlers that log each record, play and error callback and
 * queue matching EventCenter events, then empties or creates the plugin's voice directory.
 * Recordings use one fixed file name under that directory, which the upload methods read and post
 * as a multipart form with the token in a request header.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;

namespace daldarel
{
    public class VoiceWrapper : MonoBehaviour
    {
    	/// <summary>
    	/// Static, so every instance records to and uploads the same file name.
    	/// </summary>
    	private static string _myVoiceFileName = "MY_VOICE.amr" ;

        public string MyVoiceFileName
        {
            get
            {
                return _myVoiceFileName;
            }
        }

        /// <summary>
        /// Null until Start runs, so the properties and methods below need Start to have happened
        /// first.
        /// </summary>
        VoicePlugin vp;
        public string DataPath
        {
    	    get{
                return vp.getVoicePath();
            }
        }

        public VoicePlugin.PermissionState Permission
        {
    	    get{
                return vp._permission;
            }
        }

    	void Start(){
    	    vp = gameObject.AddComponent<VoicePlugin>();
    	    Initialize();
    	}

        void Initialize()
        {
    	    vp.Initialize();
            vp.onErrorOccur += onVoicePluginErr;
    	    vp.onStartRecord += onVoiceStartRecord;
    	    vp.onStopRecord += onVoiceStopRecord;
    	    vp.onStartPlay += onVoiceStartPlay;
    	    vp.onStopPlay += onVoiceStopPlay;

    	    // Existing contents are deleted on each start, so recordings from earlier runs are not
    	    // kept.
    	    if(Directory.Exists(DataPath))
    	    {
                DirectoryInfo dirInfo = new DirectoryInfo(DataPath);
                FileInfo[] allFile = dirInfo.GetFiles();
                foreach (FileInfo fi in allFile) fi.Delete();
                DirectoryInfo[] allDir = dirInfo.GetDirectories();
                foreach (DirectoryInfo d in allDir) d.Delete(true);
    	    }else
    	    {
    		    Directory.CreateDirectory(DataPath);
    	    }
        }

        /// <summary>
        /// Returns -1 when no recording exists; otherwise it returns the value from the HTTP
        /// helper.
        /// </summary>
        public int uploadVoice(string url, string token)
        {
            string wavFilePath = Path.Combine(DataPath, MyVoiceFileName);
            if (!File.Exists(wavFilePath))
                return -1;
            Byte[] fileBytes = File.ReadAllBytes(wavFilePath);
            return UploadVoiceData(url, token, fileBytes, vp.getRecordRate());

        }
        private int UploadVoiceData(string url, string token, byte[] fileBytes, int recordRate)
        {

            WWWForm form = new WWWForm();
            form.AddField("rate", 8000);
            form.AddField("transform", 0);
            form.AddBinaryData("audio", fileBytes, "voice.amr", "audio/amr");
            Dictionary<string, string> headers = form.headers;
            // The token goes as a custom header alongside the form's own headers.
            headers["ejoy-token"] = token;

            return daldarel.Service.HttpSrv.http_post_custom_form(url, form, headers);

        }

        /// <summary>
        /// Same flow as uploadVoice, but sends the plugin's record rate and the caller's content
        /// type, with an .aac upload name.
        /// </summary>
        public int uploadOptVoice(string url, string token, string contentType)
        {
            string wavFilePath = Path.Combine(DataPath, MyVoiceFileName);
            if (!File.Exists(wavFilePath))
                return -1;
            Byte[] fileBytes = File.ReadAllBytes(wavFilePath);
            return UploadOptVoiceData(url, token, fileBytes, vp.getRecordRate(), contentType);

        }
        private int UploadOptVoiceData(string url, string token, byte[] fileBytes, int recordRate, string contentType)
        {

            WWWForm form = new WWWForm();
            form.AddField("rate", recordRate);
            form.AddField("transform", 0);
            form.AddBinaryData("audio", fileBytes, "voice.aac", contentType);
            Dictionary<string, string> headers = form.headers;
            headers["ejoy-token"] = token;

            return daldarel.Service.HttpSrv.http_post_custom_form(url, form, headers);
        }

        public void applyPermission()
        {
    	    vp.applyPermission();
        }

        public void setPlayVolume(int volumePercentage)
        {
            // Example: 50 becomes 0.5, while 150 clamps to 1 and negative values clamp to 0.
            var volume = Mathf.Clamp01(volumePercentage / 100f);
    	    vp.setPlayVolume(volume);
        }

        public int getPlayVolume()
        {
    	    // The cast truncates, so a plugin volume of 0.379 reads back as 37.
    	    return (int)Mathf.Clamp((vp.getPlayVolume() * 100), 0, 100);
        }

        public void startRecord()
        {
    	    vp.startRecording(MyVoiceFileName);
        }
        public void startOptRecord(int samplingRate, int bitRate, int outputFormat, int audioEncoder)
        {
            vp.startOptRecording(MyVoiceFileName, samplingRate, bitRate, outputFormat, audioEncoder);
        }

        public void stopRecord()
        {
    	    vp.stopRecording();
        }
        public void stopOptRecord()
        {
            vp.stopOptRecording();
        }

        public void startPlay(String filename)
        {
    	    vp.startPlaying(filename);
        }

        public void startOptPlay(String filename)
        {
            vp.startOptPlaying(filename);
        }

        public void pausePlay()
        {
    	    vp.pausePlaying();
        }

        public void resumePlay()
        {
    	    vp.resumePlaying();
        }

        public void stopPlay()
        {
    	    vp.stopPlaying();
        }
        public int getRecordingAmplitude()
        {
            return vp.getRecordingAmplitude();
        }

        void onVoiceStartRecord(){
            daldarel.Service.Log.UnityLine("Voice Wrapper:  Start Record");
            EventCenter.AddVoiceEvent(EventCenter.VoiceEventType.StartRecord);
        }

        void onVoiceStopRecord(){
            daldarel.Service.Log.UnityLine("Voice Wrapper: Stop Record");
            EventCenter.AddVoiceEvent(EventCenter.VoiceEventType.StopRecord);
        }

        void onVoiceStartPlay(){
            daldarel.Service.Log.UnityLine("Voice Wrapper: Start Play");
            EventCenter.AddVoiceEvent(EventCenter.VoiceEventType.StartPlay);
        }

        void onVoiceStopPlay(){
            daldarel.Service.Log.UnityLine("Voice Wrapper: Stop Play");
            EventCenter.AddVoiceEvent(EventCenter.VoiceEventType.StopPlay);
        }

        void onVoicePluginErr(VoicePlugin.ErrCode err){
            daldarel.Service.Log.UnityLine("VoiceWrapper: Err Occur :"+err.ToString());
    	    // The error code is sent as its numeric value in text form.
    	    EventCenter.AddVoiceEvent(EventCenter.VoiceEventType.ErrorOccur,((int)err).ToString());
        }
    }
}
