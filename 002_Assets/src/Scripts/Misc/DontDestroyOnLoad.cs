/*
 * On Awake, keeps its GameObject alive across scene loads, registers it with ResMgr unless
 * ignoreRestart is set, then removes this component.
 */
using UnityEngine;

namespace daldarel.res
{
    public class DontDestroyOnLoad : MonoBehaviour
    {
        public bool ignoreRestart = false;

        void Awake()
        {
            if (!ignoreRestart)
            {
                ResMgr.AddImmortalObject(gameObject);
            }
            GameObject.DontDestroyOnLoad(gameObject);
            Destroy(this);
        }
    }
}
