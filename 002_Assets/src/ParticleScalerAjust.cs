/*
 * Copies the parent's X scale into the sibling ParticleScaler when enabled, and once more on the
 * next Update.
 */
using UnityEngine;

public class ParticleScalerAjust : MonoBehaviour
{
	void OnEnable()
	{
		// Makes the next Update repeat the copy, picking up parent scale set after enabling.
		is_dirty = true;
		if(transform.parent != null)
		{
			GetComponent<ParticleScaler>().particleScale = transform.parent.localScale.x;
		}
	}

	void Update ()
	{
		if(!is_dirty)
		{
			return ;
		}
		is_dirty = false;
		if(transform.parent != null)
		{
			GetComponent<ParticleScaler>().particleScale = transform.parent.localScale.x;
		}
	}

	bool is_dirty = false;
}
