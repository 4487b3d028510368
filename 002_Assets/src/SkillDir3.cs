/*
 * Stretches a three-piece direction indicator along local Z to a given length by scaling the
 * middle piece and moving the top one, leaving bottom in place. Init caches collider sizes and
 * start positions once. SetLength relies on those values, so Init must run first.
 */
using UnityEngine;

public class SkillDir3 : MonoBehaviour
{

	public GameObject top;
	public GameObject mid;
	public GameObject bottom;

	// 调整长度
	public float length = 2.0f;

	private bool _init = false;

	Vector3 size1;
	Vector3 size2;
	Vector3 size3;

	Vector3 initPos1;
	Vector3 initPos2;
	Vector3 initPos3;

	public void Init()
	{
		if(_init)
		{
			return ;
		}
		_init = true;
		BoxCollider box1 = top.GetComponent<BoxCollider>();
		size1 = box1.size;
		initPos1 = top.GetComponent<Transform>().localPosition;
		BoxCollider box2 = mid.GetComponent<BoxCollider>();
		size2 = box2.size;
		initPos2 = mid.GetComponent<Transform>().localPosition;
		BoxCollider box3 = bottom.GetComponent<BoxCollider>();
		size3 = box3.size;
		initPos3 = bottom.GetComponent<Transform>().localPosition;
	}

	public void SetLength(float length)
	{
		Transform topTrans = top.GetComponent<Transform>();
		Transform midTrans = mid.GetComponent<Transform>();
		Transform bottomTrans = bottom.GetComponent<Transform>();
		topTrans.localScale = Vector3.one;
		midTrans.localScale = Vector3.one;
		bottomTrans.localScale = Vector3.one;
		// 大概计算Z轴
		float len = size1.z + size2.z + size3.z;
		// Sizes 1, 2 and 1 with length 6 give len 4 and maxLen 2. The mid scale is then 2/2+1 = 2,
		// top moves forward 2, and mid's center moves 1.
		float maxLen = length - len;
		// The clamp keeps the mid scale at zero or above.
		if(maxLen < -size2.z)
		{
			Debug.Log("ERROR LENGTH");
			maxLen = -size2.z;
		}
		float scale = (float)(maxLen / size2.z + 1);
		midTrans.localScale = new Vector3(1f, 1f, (float)scale);

		topTrans.localPosition = initPos1 + (Vector3.forward * maxLen);
		midTrans.localPosition = initPos2 + (Vector3.forward * maxLen / 2);
	}
}
