/*
 * iOS startup hooks: shows the splash screen, shows or hides the loading view depending on a
 * DaldarelGlobal flag, starts FixOrientation on mono, and, with no OBB step, moves CheckResAB
 * straight to FetchingOBBDone once the vendor is ready.
 */
using UnityEngine;

public class CheckResManagerIOS : CheckResPlatformManager
{
	public override void CheckResAwake()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen.orientation = ScreenOrientation.AutoRotation;
	}

	public override void OnStart()
	{
		LoadingProgress.Progress.ShowSplashScreen();
		if (DaldarelGlobal.IsReview())
		{
			LoadingProgress.Progress.SetLoadingActive(false);
		}
		else
		{
			LoadingProgress.Progress.SetLoadingActive(true);
		}
		mono.StartCoroutine(FixOrientation());
	}

	public override void OnVendorInitDone()
	{
		if (DaldarelGlobal.IsReview())
		{
			LoadingProgress.Progress.SetLoadingActive(false);
		}
		else
		{
			LoadingProgress.Progress.SetLoadingActive(true);
		}
		CheckResAB.curState = CheckResAB.State.FetchingOBBDone;
		Debug.Log("No Obb....Change state to State.FetchingOBBDone");
	}
}
