/*
 * Each LateUpdate sets this object's uniform local scale to the square root of its parent's
 * absolute world x scale, so a parent scale of 4 gives 2. A parent is required.
 */
using UnityEngine;

public class ParticleScalingBug : MonoBehaviour {
	Transform fuJiObj;
	Transform thisObj;
	float biThisObjScale;

	// Use this for initialization
	void Start () {
		fuJiObj = this.GetComponent<Transform>().parent;
		thisObj = this.GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void LateUpdate () {
		biThisObjScale = Mathf.Sqrt(Mathf.Abs(fuJiObj.lossyScale.x));
		SetScale();

	}

	void SetScale(){
		Vector3 temp = thisObj.localScale;

		temp.x = biThisObjScale;
		temp.y = biThisObjScale;
		temp.z = biThisObjScale;
		thisObj.localScale = temp;

	}


}
