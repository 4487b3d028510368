/*
 * Single error panel that survives scene loads and starts hidden. Messages are shown only when a
 * "show_error_msg" file exists at the writable path, and at most errorMaxReported times (1 unless
 * the file sets it). Three clicks on the background hide the panel; OnDisable then resets the
 * click count and reassigns the UI camera to the canvas.
 */
using daldarel;
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

namespace daldarel
{
	public class ErrorHandler : MonoBehaviour
	{
		public static ErrorHandler Inst { get; private set; }

		public bool isBgClicked
		{
			get
			{
				return clickCnt >= 3;
			}
		}

		private int errorMaxReported = 1;

		private int clickCnt;

		private bool isShowError;

		private int errorReported;

		private void Awake()
		{
			Inst = this;
			DontDestroyOnLoad(base.gameObject);
			base.transform.Find("Panel").gameObject.SetActive(true);
			base.transform.Find("Panel/Bg").GetComponent<Button>().onClick.AddListener(delegate
			{
				Service.Log.UnityLine("clicked");
				clickCnt++;
				if (clickCnt >= 3)
				{
					base.gameObject.SetActive(false);
				}
			});
			base.gameObject.SetActive(false);
			isShowError = File.Exists(res.ResUtils.GetGoodPathForWrite("show_error_msg"));
			if (isShowError)
			{
				string[] array = LuaUtils.ReadFileAllLines("show_error_msg");
				string[] array2 = array;
				foreach (string s in array2)
				{
					string[] array3 = s.Split(new char[]
					{
						'='
					});
					// Lines without exactly one '=' are ignored; for example, "errorMaxReported=5"
					// raises the limit to 5.
					if (array3.Length == 2)
					{
						string text = array3[0];
						string text2 = array3[1];
						if (text == "errorMaxReported")
						{
							errorMaxReported = int.Parse(text2);
							Service.Log.UnityLine("ErrorHandler errorMaxReported:" + errorMaxReported.ToString());
						}
					}
				}
			}
			Debug.Log("ErrorHandler isShowError:" + isShowError.ToString());
		}

		private void OnDisable()
		{
			clickCnt = 0;
			base.GetComponent<Canvas>().worldCamera = res.ResMgr.GetUICam();
		}

		public void SetErrorMsg(string msg)
		{
			try
			{
				// errorReported is only ever incremented, so once the limit is reached no further
				// message is shown while this object lives.
				if (errorReported < errorMaxReported && isShowError)
				{
					base.gameObject.SetActive(true);
					Transform transform = base.transform.Find("Panel/ErrInfo/Text");
					transform.GetComponent<Text>().font = res.ResMgr.GetFont();
					string text = "程序错误 点击确定继续游戏\n" + msg;
					transform.GetComponent<Text>().text = text;
					errorReported++;
				}
			}
			catch (Exception ex)
			{
				Service.Log.Line(string.Format("<color=red>{0}:{1}</color>", ex.Message, ex.StackTrace));
			}
		}
	}
}
