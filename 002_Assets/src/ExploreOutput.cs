/*
 * Copies colorRT to the screen (a null Blit target) after its camera renders.
 */
using UnityEngine;

public class ExploreOutput : MonoBehaviour
{
	public RenderTexture colorRT;
	public RenderTexture depthRT;

	void Start ()
	{
	}

	void Update ()
	{
	}

	void OnPostRender()
	{
		Graphics.Blit(colorRT, null);
	}
}
