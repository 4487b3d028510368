/*
 * Full-screen effect that blits the camera image through mt; it is disabled in Awake until
 * something enables it.
 */
using UnityEngine;

namespace daldarel
{
	internal class ImgEffect : A2MaterialEffect
	{
		public Material mt;

		private void Awake()
		{
			this.enabled = false;
		}

		private void OnRenderImage(RenderTexture src, RenderTexture dest)
		{
			Graphics.Blit(src, dest, this.mt);
		}
	}
}
