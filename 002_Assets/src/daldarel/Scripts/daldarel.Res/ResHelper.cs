/*
 * At Awake, passes its camera and sprite to ResMgr and links a progress component from a named
 * scene object if present. It then registers its GameObject as preloaded, keeps it and the camera
 * across scene loads, deactivates itself and removes this component.
 */
using UnityEngine;

namespace daldarel.res
{
    public class ResHelper : MonoBehaviour
    {
        public Camera UICamera;
        public Sprite SpriteProxy;

        void Awake()
        {
            ResMgr.UICam = UICamera;
            ResMgr.SprProxy = SpriteProxy;

            GameObject startEjoy = GameObject.Find("StartEjoy");
            if (startEjoy != null)
            {
                ResMgr.progressUI = startEjoy.GetComponent<ResProgress>();
            }

            ResMgr.AddPreloadRes(gameObject);
            ResMgr.DontDestroyOnLoad(UICamera.gameObject);
            ResMgr.DontDestroyOnLoad(gameObject);

            // 销毁不必要的脚本
            gameObject.SetActive(false);
            Destroy(this);
        }
    }
}
