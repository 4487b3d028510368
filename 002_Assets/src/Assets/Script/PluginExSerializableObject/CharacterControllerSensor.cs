/*
 * Base for trigger receivers with empty hooks, so each subclass overrides only the enter, stay or
 * exit calls it needs.
 */
using UnityEngine;

namespace daldarel
{
	public abstract class CharacterControllerSensor : MonoBehaviour{
		public virtual void OnTriggerControllerEnter(GameObject go){}
		public virtual void OnTriggerControllerStay(GameObject go){}
		public virtual void OnTriggerControllerExit(GameObject go){}
	}
}
