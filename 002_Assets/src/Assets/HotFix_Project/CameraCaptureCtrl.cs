/*
 * Renders a screen capture into a render texture, optionally blurred, and hands it to UI images.
 * DoCaptureAndBlur or TriggerLoadMtl arm the component and activate its camera. Unity then calls
 * OnRenderImage, which does the blit work, raises a camera event through EventCenter and
 * deactivates the object again. The fields captureTarget, doBlur and trigger carry state from the
 * arming call to the render callback, so callers arm first and call ApplyCaptureTex after the
 * event.
 */
using daldarel;
using daldarel.res;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace daldarel
{
	public class CameraCaptureCtrl : MonoBehaviour // 截图的相机
	{
		/// <summary>
		/// Set in Awake, so it holds the most recently awakened instance.
		/// </summary>
		public static CameraCaptureCtrl Instance = null;

		public int DownSampleNum = 1;
		public float BlurSpreadSize = 1.5f;
		public int BlurIterations = 1;
		public bool blurNotSupport = false;

		public int doBlur = 0;		// 0 一次性截取 n大于0 进行n次模糊处理

		public RenderTexture captureTarget;

		private Material _material;

		bool trigger = false;

		void Awake()
		{
			Instance = this;
			// The object starts inactive, so its camera renders nothing until a capture method
			// activates it.
			gameObject.SetActive(false);
		}

		public void BeginCapture(RenderTexture rt, Camera cam)
		{
			cam.targetTexture = rt;
			StartCoroutine(OneFrame());
		}

		/// <summary>
		/// Waits until rendering ends for the frame, then deactivates this object and detaches this
		/// object's own camera target, not the target of the camera passed to BeginCapture.
		/// </summary>
		IEnumerator OneFrame()
		{
			yield return new WaitForEndOfFrame();
			gameObject.SetActive(false);
			GetComponent<Camera>().targetTexture = null;
		}

		/// <summary>
		/// Loads the blur material only once. If the material is missing, or its shader is
		/// unsupported, it returns false and leaves the object inactive; the unsupported case also
		/// sets blurNotSupport.
		/// </summary>
		public bool TriggerLoadMtl()
		{
			if (_material == null)
			{
				_material = ResMgr.GetMaterial("Materials/ImgEffectBlur");

				if (!_material)
				{
					Service.Log.UnityWarning("------->>> can not find material:");
					return false;
				}

				if (!_material.shader.isSupported)
				{
					blurNotSupport = true;
					Service.Log.UnityWarning("<<<<<<<<<<<<<<<<<----- blur shader not support");
					return false;
				}
			}

			gameObject.SetActive(true);
			enabled = true;
			var cameras = GetComponent<Camera>();
			// A 1x1 target is enough because the trigger path in OnRenderImage only runs pass 0
			// into a 1x1 temporary and discards the result.
			captureTarget = new RenderTexture(1, 1, 0,
				RenderTextureFormat.RGB565);
			cameras.targetTexture = captureTarget;
			cameras.clearFlags = CameraClearFlags.Color;
			trigger = true;

			return true;
		}

		public bool DoCaptureAndBlur()
		{
			if (_material == null)
			{
				_material = ResMgr.GetMaterial("Materials/ImgEffectBlur");

				if (!_material)
				{
					Service.Log.UnityWarning("------->>> can not find material:");
					return false;
				}

				if (!_material.shader.isSupported)
				{
					blurNotSupport = true;
					Service.Log.UnityWarning("<<<<<<<<<<<<<<<<<----- blur shader not support");
					return false;
				}
			}

			gameObject.SetActive(true);
			enabled = true;
			var mainCam = DaldarelGlobal.GetMainCamera();
			var cameras = GetComponent<Camera>();
			// The half-screen target is created once and reused until ReleaseCapturedTex clears
			// it; for example, 1920x1080 gives 960x540.
			if (captureTarget == null)
			{
				captureTarget = new RenderTexture(Screen.width / 2, Screen.height / 2, 0,
					RenderTextureFormat.RGB565);
				cameras.targetTexture = captureTarget;
			}

			captureTarget.DiscardContents();

			cameras.CopyFrom(mainCam);
			cameras.clearFlags = CameraClearFlags.Color;

			var tsfm = mainCam.transform;
			tsfm.rotation = transform.rotation;
			tsfm.position = transform.position;

			// OnRenderImage decrements this once per blurred frame and deactivates the object at
			// zero; OneFrame also deactivates it at the end of this frame.
			doBlur = 2;

			StartCoroutine(OneFrame());

			return true;
		}

		public void ReleaseCapturedTex()
		{
			if (captureTarget)
			{
				captureTarget.Release();
				// Nulling the field afterwards makes the next DoCaptureAndBlur allocate a fresh
				// target.
				Destroy(captureTarget);
			}

			captureTarget = null;
		}

		public void ApplyCaptureTex(RawImage img)
		{
			if (captureTarget != null)
				img.texture = captureTarget;
			else
				Service.Log.UnityWarning("<color=red>CameraCaptureCtrl.ApplyCaptureTex: capture texture is null</color>");
		}

		void OnRenderImage(RenderTexture source, RenderTexture destination)
		{
			// The trigger path takes priority over blurring and runs once before clearing itself.
			if (trigger)
			{
				trigger = false;
				if (blurNotSupport)
					return;

				// 并没有拷贝的必要
				RenderTexture temp1 = RenderTexture.GetTemporary(1, 1, 0, source.format);
				Graphics.Blit(source, temp1, _material, 0);
				RenderTexture.ReleaseTemporary(temp1);

				gameObject.SetActive(false);

				EventCenter.AddCameraEvent("CaptureBlurDone");

				return;
			}

			// Without blur, the frame is copied unchanged and CaptureDone is raised instead of
			// CaptureBlurDone.
			if (doBlur <= 0 || blurNotSupport)
			{
				Graphics.Blit(source, destination);
				enabled = false;
				gameObject.SetActive(false);
				EventCenter.AddCameraEvent("CaptureDone");
				return;
			}

			// widthMod is 1/2^DownSampleNum; with the defaults 1 and 1.5, the offset is 0.75.
			float widthMod = 1.0f / (1.0f * (1 << DownSampleNum)); // 用于计算偏移值
									
			_material.SetFloat("_DownSampleValue", BlurSpreadSize * widthMod);
			source.filterMode = FilterMode.Bilinear;
			// Shifting divides by the same power of two, so a 960x540 source gives 480x270.
			var tw = source.width >> DownSampleNum;
			var th = source.height >> DownSampleNum;
			RenderTexture rend = RenderTexture.GetTemporary(tw, th, 0, source.format);

			// 关键是初始大小
			rend.filterMode = FilterMode.Bilinear;
			Graphics.Blit(source, rend, _material, 0);  // 降采样
			
			// Each iteration blurs vertically and then horizontally, swapping temporaries and
			// releasing the old one. The offset grows by the iteration index, giving 0.75 and then
			// 1.75.
			for (int i = 0; i < BlurIterations; i++)
			{
				float iterationOffs = (i * 1.0f);
				_material.SetFloat("_DownSampleValue", BlurSpreadSize * widthMod + iterationOffs);

				RenderTexture rend2 = RenderTexture.GetTemporary(tw, th, 0, source.format);
				Graphics.Blit(rend, rend2, _material, 1);  // 竖向
				RenderTexture.ReleaseTemporary(rend);
				rend = rend2;

				rend2 = RenderTexture.GetTemporary(tw, th, 0, source.format);
				Graphics.Blit(rend, rend2, _material, 2);  // 横向
				RenderTexture.ReleaseTemporary(rend);
				rend = rend2;
			}

			// The blurred result goes into captureTarget; destination is not written on this path.
			Graphics.Blit(rend, captureTarget);
			RenderTexture.ReleaseTemporary(rend);

			EventCenter.AddCameraEvent("CaptureBlurDone");

			Service.Log.UnityLine("-------------<<<< CaptureBlurDone");

			doBlur--;
			if (doBlur <= 0)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
