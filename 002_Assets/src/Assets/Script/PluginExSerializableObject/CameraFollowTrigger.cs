/*
 * Relays controller trigger events as static events keyed by this component's instance ID, passing
 * the entering object and its camera follow settings. Disabling the component sends an exit with a
 * null object.
 */
using UnityEngine;
using System;
namespace daldarel
{
	public class CameraFollowTrigger : CharacterControllerSensor {
		[SerializeField]
		public CameraFollowInfo info;

		public static event Action<int, GameObject, CameraFollowInfo> EnterEvent;
		public static event Action<int, GameObject> ExitEvent;

		void OnDisable()
		{
			if (ExitEvent != null)
				ExitEvent(GetInstanceID(), null);
		}

		public override void OnTriggerControllerEnter(GameObject go)
		{
			if (EnterEvent != null)
				EnterEvent(GetInstanceID(), go, info);
		}

		public override void OnTriggerControllerExit(GameObject go)
		{
			if (ExitEvent != null)
				ExitEvent(GetInstanceID(), go);
		}
	}
}
