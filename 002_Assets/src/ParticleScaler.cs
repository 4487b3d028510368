/*
 * Holds a particle scale factor and a flag for scaling the GameObject too, for other components to
 * read.
 */
using UnityEngine;

public class ParticleScaler : MonoBehaviour
{
	public float particleScale = 1.0f;
	public bool alsoScaleGameobject = true;
}
