// Stand-in for the voice record/playback plug-in (VoicePlugin, a sibling of CameraPlugin): no microphone here, so recording fails through onErrorOccur; playback is silent.
using System;
using System.IO;
using UnityEngine;

public class VoicePlugin : MonoBehaviour
{
    public enum PermissionState { ALLOW = 0, DENY = 1, NOT_CONFIRM = 2 }
    public enum ErrCode { NONE = 0, NO_PERMISSION = 1, RECORD_FAILED = 2, PLAY_FAILED = 3 }

    public PermissionState _permission = PermissionState.NOT_CONFIRM;
    public event Action<ErrCode> onErrorOccur;
    public event Action onStartRecord, onStopRecord, onStartPlay, onStopPlay;

    int recordRate = 8000;
    float playVolume = 1f;
    public bool IsPlaying { get; private set; }

    public string getVoicePath() => Path.Combine(Application.persistentDataPath, "Voice");
    public void Initialize() => Directory.CreateDirectory(getVoicePath());
    // The desktop asks no runtime permission.
    public void applyPermission() => _permission = PermissionState.ALLOW;
    public int getRecordRate() => recordRate;
    public void setPlayVolume(float volume) => playVolume = Mathf.Clamp01(volume);
    public float getPlayVolume() => playVolume;

    public void startRecording(string fileName) => onErrorOccur?.Invoke(_permission == PermissionState.ALLOW ? ErrCode.RECORD_FAILED : ErrCode.NO_PERMISSION);
    public void startOptRecording(string fileName, int samplingRate, int bitRate, int outputFormat, int audioEncoder)
    {
        recordRate = samplingRate;
        startRecording(fileName);
    }
    // Nothing is ever recording, so there is nothing to stop.
    public void stopRecording() { }
    public void stopOptRecording() { }
    public int getRecordingAmplitude() => 0;

    public void startPlaying(string fileName)
    {
        var path = Path.IsPathRooted(fileName) ? fileName : Path.Combine(getVoicePath(), fileName);
        if (!File.Exists(path)) { onErrorOccur?.Invoke(ErrCode.PLAY_FAILED); return; }
        if (IsPlaying) stopPlaying();
        IsPlaying = true;
        onStartPlay?.Invoke();
    }
    public void startOptPlaying(string fileName) => startPlaying(fileName);
    // Playback is silent: nothing to pause or resume.
    public void pausePlaying() { }
    public void resumePlaying() { }
    public void stopPlaying()
    {
        if (!IsPlaying) return;
        IsPlaying = false;
        onStopPlay?.Invoke();
    }
}
