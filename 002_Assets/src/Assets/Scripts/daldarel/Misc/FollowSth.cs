/*
 * Copies another transform's world position and rotation onto this object every late update, after
 * Init picks the host or its named child; Uninit stops it.
 */
using UnityEngine;

namespace daldarel.Misc
{
    public class FollowSth : MonoBehaviour
    {
        Transform owner;	// 主人
        Transform me;	// 自己

        public void Init(Transform host, string childName)
        {
            if(host == null) return;
            if(!string.IsNullOrEmpty(childName)){
                // If no child has that name, owner stays null and LateUpdate copies nothing.
                owner = host.Find(childName);
            }else{
                owner = host;
            }
            me = this.transform;

            this.enabled = true;
        }

        public void Uninit()
        {
            owner = null;
            this.enabled = false;
        }

        void LateUpdate()
        {
            if (owner)
            {
                me.position = owner.position;
                me.rotation = owner.rotation;
            }
        }
    }

}
