/*
 * Keeps a single listener object alive across scene loads. It stays disabled until SetRefHost
 * parents it 2 units above posOrigin and enables LateUpdate, which then copies the up and forward
 * axes of rotOrigin every frame.
 */
using UnityEngine;

namespace daldarel
{
	public class AudioListenerCtrl : MonoBehaviour
	{
		public static AudioListenerCtrl Inst
		{
			get;
			private set;
		}

		private void Awake()
		{
			AudioListenerCtrl.Inst = this;
			res.ResMgr.DontDestroyOnLoad(base.gameObject);
			base.enabled = false;
		}

		private void LateUpdate()
		{
			if (this.rotOrigin == null)
			{
				return;
			}
			base.transform.up = this.rotOrigin.up;
			base.transform.forward = this.rotOrigin.forward;
		}

		public void SetRefHost(Transform posOrigin, Transform rotO)
		{
			base.transform.parent = posOrigin;
			base.transform.localPosition = Vector3.up * 2f;
			base.transform.localRotation = Quaternion.identity;
			this.rotOrigin = rotO;
			base.enabled = true;
		}

		private Transform rotOrigin;
	}
}
