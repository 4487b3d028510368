/*
 * Keeps a scene animation still until a character controller enters the sensor, then lets the
 * Animator run and disables this component. Without an Animator, the whole object is deactivated
 * at start.
 */
using LitJson;
using daldarel.Service;
using UnityEngine;

namespace daldarel
{
    public class SceneMechanismCtrl : CharacterControllerSensor
    {
        public Animator animHost;

        void Start()
        {
            if (animHost == null)
            {
                gameObject.SetActive(false);
                return;
            }
            animHost.enabled = false;
        }

        public override void OnTriggerControllerEnter(GameObject go)
        {
            animHost.enabled = true;
            enabled = false;
        }

        public override void OnTriggerControllerStay(GameObject go)
        {
        }

        public override void OnTriggerControllerExit(GameObject go)
        {
        }
    }
}
