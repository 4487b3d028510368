/*
 * Plays a sequence of splash sprites one after another, then hides itself. Awake picks the pad set
 * or the normal set by screen aspect ratio. Show runs the coroutine, or deactivates at once if no
 * image or set is available. Each sprite is scaled to fit the object's rect and held for interval
 * seconds, and IsDoingSplash lets callers poll for the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 闪屏图片管理器
/// </summary>
/// 
public class DaldarelSplashScreen : MonoBehaviour
{
	public Sprite[] images;
	public Sprite[] imagesPad;
	private Sprite[] targetImages;
	public Image imageComponent;
	public float interval = 2f;
	private bool isDoingSplash = false;
        // Change Log: Change size of splash pictures
        private static float EFFECTIVE_WIDTH = 1794.0f;
	private static float EFFECTIVE_HEIGHT = 940.0f;
	private static float NATIVE_WIDTH = 2042.0f;
	private static float NATIVE_HEIGHT = 1362.0f;

	private void FixedUpdate()
	{
	}

	void Awake()
	{
		if (imageComponent == null)
		{
			imageComponent = gameObject.transform.Find("SplashImage").gameObject.GetComponent<Image>();
		}
		int width = Screen.width;
		int height = Screen.height;
		// Below 1.51 the pad set is used: 2048x1536 is 1.33, giving pad, and 1920x1080 is 1.78,
		// giving normal. If the chosen set is empty, targetImages stays null and Show hides.
		if ((float)width / (float)height < 1.51)
		{
			if (imagesPad != null && imagesPad.Length > 0)
			{
				targetImages = imagesPad;
			}
		}
		else if (images != null && images.Length > 0)
		{
			targetImages = images;
		}
	}

	public void Show()
	{
		if (imageComponent != null && targetImages != null)
		{
			StartCoroutine(ShowSplash());
		}
		else
		{
			gameObject.SetActive(false);
		}
	}

	public void Hide()
	{
		gameObject.SetActive(false);
		// Deactivating the object also stops a running ShowSplash, because Unity halts coroutines
		// on inactive objects.
		isDoingSplash = false;
	}

	IEnumerator ShowSplash()
	{
		// Runs alongside and does not delay this loop.
		StartCoroutine(WaitForCheckBox());
		isDoingSplash = true;
		gameObject.SetActive(true);
		foreach (Sprite sprite in targetImages)
		{
			imageComponent.sprite = sprite;
			imageComponent.SetNativeSize();

			// 阴影不能太大
			RectTransform rect = gameObject.GetComponent<RectTransform>();

			// Change Log: Change size of splash pictures
			float width = rect.sizeDelta.x;
			float height = rect.sizeDelta.y;
			// For a 1920x1080 rect, scale1 is max(0.940, 0.793) = 0.940 and scale2 is min(1.070,
			// 1.149) = 1.070, so the scale is 0.940.
			float scale1 = Mathf.Max(width / NATIVE_WIDTH, height / NATIVE_HEIGHT);
			float scale2 = Mathf.Min(width / EFFECTIVE_WIDTH, height / EFFECTIVE_HEIGHT);
			float scale = Mathf.Min(scale1, scale2);
			imageComponent.transform.localScale = new Vector3(scale, scale, 1f);

			yield return new WaitForSeconds(interval);
		}

		gameObject.SetActive(false);
		isDoingSplash = false;
	}

	IEnumerator WaitForCheckBox()
	{
		yield return new WaitForSeconds(0.1f);
	}

	public bool IsDoingSplash()
	{
		return isDoingSplash;
	}
}
