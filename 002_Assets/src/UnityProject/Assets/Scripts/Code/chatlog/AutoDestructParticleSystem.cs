/*
 * Destroys its own GameObject once its ParticleSystem reports it is no longer alive.
 */
using System;
using daldarel;
using UnityEngine;
public class AutoDestructParticleSystem : MonoBehaviour
{
    private void LateUpdate()
    {
        if (!GetComponent<ParticleSystem>().IsAlive())
        {
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
