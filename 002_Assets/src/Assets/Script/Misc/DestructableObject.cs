/*
 * Breaks a set of child pieces apart and fades them out. BeginDestruction runs only once: it
 * activates the children, pushes each physics piece away from the hit point and gathers that
 * piece's materials. Update then waits a fixed delay and lowers the shared alpha value on those
 * materials over fadingTime. Finally it destroys the spawned effect and the parent object.
 */
using UnityEngine;
using System.Collections.Generic;


namespace daldarel
{
    public class DestructableObject : MonoBehaviour {

        public float force = 1;
        public float upForce = 0.1F;
        private float destructTime = 2f;
        public float fadingTime = 2f;
        private List<Material> pieceMtls;

        public ParticleSystem effect;
        private GameObject effectInst;

        /// <summary>
        /// States only move forward: Complete, then Destructed after a hit, Fading after the delay,
        /// and Destroyed at the end, where Update stops acting.
        /// </summary>
        private enum State
        {
            Complete,
            Destructed,
            Fading,
            Destroyed
        }

        private State state;
        private float curTime;

        void Awake()
        {
            state = State.Complete;
            curTime = 0;
        }

        public void BeginDestruction(Vector3 p)
        {
            if (state == State.Complete)
            {
                pieceMtls = new List<Material>();
                int size = transform.childCount;
                for (int i = 0; i < size; ++i)
                {
                    GameObject child = transform.GetChild(i).gameObject;
                    child.SetActive(true);
                    Rigidbody body = child.GetComponent<Rigidbody>();
                    if (body != null)
                    {
                        body.isKinematic = false;

                        // The blast radius is the flat distance from the hit point to this
                        // object's centre plus 0.5, so the centre lies inside it. A hit 3 units
                        // away gives a radius of 3.5.
                        float xof = p.x - transform.position.x;
                        float zof = p.z - transform.position.z;
                        float radius = Mathf.Sqrt(xof * xof + zof * zof);
                        body.AddExplosionForce(force, p, radius + 0.5F, upForce, ForceMode.Impulse);

                        // Only children with a Rigidbody add their materials, so pieces without
                        // one are never faded.
                        pieceMtls.AddRange(child.GetComponent<MeshRenderer>().materials);
                    }
                }
                if (effect != null)
                {
                    effectInst = (GameObject)Instantiate(effect.gameObject);
                }
                state = State.Destructed;
                curTime = 0;
            }
        }

        void Update()
        {
            if (state == State.Destructed)
            {
                curTime += Time.smoothDeltaTime;
                if (curTime > destructTime)
                {
                    state = State.Fading;
                    curTime = 0;
                }
            }
            else if (state == State.Fading)
            {
                curTime += Time.smoothDeltaTime;
                // Example: with fadingTime 2 and 0.5 seconds elapsed, alpha is 1 - 0.25 = 0.75,
                // and it reaches 0 as the fade ends.
                float alpha = Mathf.Clamp01(1 - curTime / fadingTime);
                int size = pieceMtls.Count;
                for (int i = 0; i < size; ++i)
                {
                    pieceMtls[i].SetFloat("_alpha", alpha);
                }
                if (curTime >= fadingTime)
                {
                    if (effectInst != null)
                    {
                        Destroy(effectInst);
                    }
                    Destroy(transform.parent.gameObject);
                    state = State.Destroyed;
                }
            }
        }

    }
}
