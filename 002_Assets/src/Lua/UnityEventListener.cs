/*
 * Forwards this GameObject's Start and physics callbacks to EventCenter, keyed by the instance id
 * cached in Awake. Trigger enter, trigger exit and controller hits queue a UMsg. Trigger enter,
 * stay and exit are also passed to any CharacterControllerSensor on the other collider's object,
 * so stay reaches only the sensor and never EventCenter.
 */
using UnityEngine;

namespace daldarel
{
    // 把 Unity 的对象事件转给 Lua：Start 进 EventCenter.StartEvents，触发器和角色控制器碰撞进 EventCenter.UMsg
    // （id 为本 GameObject 的 InstanceID，参数为对方 GameObject 的 InstanceID），并通知对方身上的 CharacterControllerSensor。
    // limitRoot：界面根节点，Lua 不应直接 Destroy（LuaBindUtils.DestroyGameObjectWrapper 报错）。
    public class UnityEventListener : MonoBehaviour
    {
        public bool limitRoot = false;

        private int mInst = 0;

        void Awake()
        {
            // The id is cached in Awake, so Start and every later callback send the same id.
            mInst = gameObject.GetInstanceID();
        }

        void Start()
        {
            EventCenter.AddOnStart(mInst);
        }

        void OnTriggerEnter(Collider other)
        {
            EventCenter.AddUMsg((int)EventCenter.UMSG.trigger_enter, mInst, other.gameObject.GetInstanceID());
            var sensor = other.GetComponent<CharacterControllerSensor>();
            if (sensor != null)
            {
                sensor.OnTriggerControllerEnter(gameObject);
            }
        }

        void OnTriggerStay(Collider other)
        {
            var sensor = other.GetComponent<CharacterControllerSensor>();
            if (sensor != null)
            {
                sensor.OnTriggerControllerStay(gameObject);
            }
        }

        void OnTriggerExit(Collider other)
        {
            EventCenter.AddUMsg((int)EventCenter.UMSG.trigger_exit, mInst, other.gameObject.GetInstanceID());
            var sensor = other.GetComponent<CharacterControllerSensor>();
            if (sensor != null)
            {
                sensor.OnTriggerControllerExit(gameObject);
            }
        }

        void OnControllerColliderHit(ControllerColliderHit hit)
        {
            var go = hit.gameObject;
            // A hit without a GameObject is sent with 0 as the other id.
            EventCenter.AddUMsg((int)EventCenter.UMSG.controller_colliderhit, mInst, go != null ? go.GetInstanceID() : 0);
        }
    }
}
