/*
 * Feeds grass shaders the global camera axes and a waving vector each frame, but only when
 * HasGrass is set and a CameraFollow instance existed at Start.
 */
using UnityEngine;

namespace daldarel.Misc
{
    public class MeshTerrainCtrl : MonoBehaviour
    {
        public float WavingSpeed = 5.0f;
        public float WavingSize = 10.0f;
        public float WavingMount = 1.0f;
	
        private Vector4 M1WavingParams = new Vector4(12f, 3.6f, 1f, 1f);
        public bool HasGrass = false;
        Transform cam = null;

        // Use this for initialization
        void Start()
        {
            var c = CameraFollow.Instance;
        	if(c) cam = c.transform;
        }
	
        // Update is called once per frame
        void Update()
        {
            if (HasGrass && cam != null)
            {
                Shader.SetGlobalVector("_M1CamRight", cam.right);
                Shader.SetGlobalVector("_M1CamUp", cam.up);
                Shader.SetGlobalVector("_M1CamForward", cam.forward);
		
                // x and y grow per second by speed and size scaled by a thousandth, e.g.
                // WavingSpeed 5 adds 0.005 to x per second; z is set outright.
                M1WavingParams.x += Time.deltaTime * WavingSpeed * 0.001f;
                M1WavingParams.y += Time.deltaTime * WavingSize * 0.001f;
                M1WavingParams.z = WavingMount;
                Shader.SetGlobalVector("_WaveAndDistance", M1WavingParams);
            }
        }
    }
}
