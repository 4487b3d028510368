using UnityEngine;

/// <summary>
/// 相机权限
/// </summary>
public class CameraPlugin : MonoBehaviour
{
    void Start()
    {
        Initialize();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public enum PermissionState
    {
        ALLOW = 0,
        DENY = 1,
        NOT_CONFIRM = 2
    }

    // 相机权限
    public PermissionState _permission = PermissionState.NOT_CONFIRM;

    /// <summary>
    /// 初始化
    /// </summary>
    public void Initialize()
    {
        Debug.Log("Camera: Initialized");
    }

    public void applyPermission()
    {
#if UNITY_ANDROID
        doCheckPermissionNew();
#else
        StartCoroutine(doApply());
#endif
    }

    private System.Collections.IEnumerator doApply()
    {
        yield return Application.RequestUserAuthorization(UserAuthorization.WebCam);
        if (Application.HasUserAuthorization(UserAuthorization.WebCam))
        {
            _permission = PermissionState.ALLOW;
        }

        daldarel.EventCenter.OnCameraPermissionChange();
    }

    private void doCheckPermissionNew()
    {
        Debug.Log("doCheckPermissionNew");
        PlatformUtil.Grant.Instance.CheckPermission("camera", (PlatformUtil.Grant.PermissionState result) =>
        {
            switch (result) {
                case PlatformUtil.Grant.PermissionState.GRANTED:
                    _permission = PermissionState.ALLOW;
                    break;
                case PlatformUtil.Grant.PermissionState.DENY:
                    _permission = PermissionState.NOT_CONFIRM;
                    break;
                case PlatformUtil.Grant.PermissionState.DENY_DONT_ASK:
                    _permission = PermissionState.DENY;
                    break;
            }

            daldarel.EventCenter.OnCameraPermissionChange();
        });
    }

    //授权结果回调
    public void onPermissionChange(string granted)
    {
        Debug.Log("Camera Permission Change:" + granted);
        if (int.Parse(granted) == 0)
        {
            _permission = PermissionState.ALLOW;
        }
        else
        {
            _permission = PermissionState.DENY;
        }
        daldarel.EventCenter.OnCameraPermissionChange();
    }

    void OnApplicationPause(bool paused)
    {
        if (!paused)
        {
            if (_permission == PermissionState.NOT_CONFIRM)
            {

            }
        }
    }
}
