/*
 * Skill joystick thumb. AttachGameobject centers the base on a ground element and puts the thumb
 * under the touch. OnDrag then follows the pointer within a radius and sends a skill_joystick
 * message, and pointer up returns the thumb to its start. inWork gates OnDrag between
 * AttachGameobject and Release. Init caches rect data and takes the Canvas from the topmost
 * transform.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

/// <summary>
/// 团战技能摇杆逻辑
/// </summary>
public class SkillJoystick :
	MonoBehaviour,
	IDragHandler,
	IPointerUpHandler
{
	Canvas cachedRootCanvas;
	CanvasScaler canvasScaler;

	RectTransform mParent;
	RectTransform mRt;
	Vector2 mPivot;
	Vector2 mSize;
	Vector3 bornPos;
	Vector2 bornScenePos;

	// 最后的触摸点
	Vector2 lastTouchPos;

	/// <summary>
	/// Instance ID sent as the sender of each message.
	/// </summary>
	int mInst = 0;

	bool _init = false;
	Camera mainCamera;

	bool inWork = false;
	bool inDrag = false;

	void Awake()
	{
		Init();
	}

	public void Init()
	{
		if (_init)
		{
			return;
		}
		_init = true;
		mRt = GetComponent<RectTransform>();
		mPivot = mRt.pivot;
		mSize = mRt.rect.size;
		bornPos = mRt.anchoredPosition3D;
		mParent = transform.parent.GetComponent<RectTransform>();
		Transform c = transform;
		// Stops at the topmost transform, not the nearest Canvas.
		for (; c.parent != null; c = c.parent)
		{
		}
		cachedRootCanvas = c.GetComponent<Canvas>();
		canvasScaler = c.GetComponent<CanvasScaler>();
		mInst = gameObject.GetInstanceID();
	}

	// 拖拽过程中的逻辑
	public void OnDrag(PointerEventData eventData)
	{
		if (!_init)
		{
			return;
		}
		if (!inWork)
		{
			return;
		}
		Vector2 mousePos = eventData.position;
		inDrag = true;
		// Canvas是使用Scale Acale With Screen Size的
		lastTouchPos = mousePos;
		Vector2 localPoint;
		RectTransform canvasRt = transform.parent.rectTransform();
		Camera eventCamera = cachedRootCanvas.worldCamera;
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasRt, mousePos,
			eventCamera, out localPoint))
		{
			// Moves the rect's center, not its pivot, onto the pointer: pivot (0,0) and size 100
			// shift both axes by -50.
			localPoint.x = localPoint.x + (mPivot.x - 0.5f) * mSize.x;
			localPoint.y = localPoint.y + (mPivot.y - 0.5f) * mSize.y;
			transform.localPosition = localPoint;
		}
		Vector3 currentPos = mRt.anchoredPosition3D;
		// 2D offset from the start position; maxVal is the size's diagonal, so 100x100 gives
		// 141.4, and an offset of 200 is lerped by 0.707 back to 141.4.
		float subVal = Vector2.Distance(currentPos, bornPos);
		float maxVal = Vector2.Distance(mSize, Vector2.zero);
		if (subVal > maxVal)
		{
			// 约束到圈内
			currentPos = Vector3.Lerp(bornPos, currentPos, maxVal / subVal);
			mRt.anchoredPosition3D = currentPos;
		}
		mainCamera = DaldarelGlobal.GetMainCamera();
		Vector3 dir = Vector3.zero;
		if (mainCamera != null)
		{
			// 将UI摇杆的位置信息转换为世界摇杆,主要是转动镜头
			Vector2 mDir1 = mousePos - bornScenePos;
			// Direction is from the fixed center bornScenePos set in AttachGameobject, not from
			// the thumb.
			mDir1.Normalize();
			// With camera right (1,0,0), cameraRight comes out (0,0,1), the flattened forward, and
			// cameraForward (1,0,0), the flattened right. So screen x maps to camera right and
			// screen y to forward.
			Vector3 cameraRight = Vector3.Cross(mainCamera.transform.right, Vector3.up);
			// 相机的横向朝向
			Vector3 cameraForward = Vector3.Cross(Vector3.up, cameraRight);
			// 相机的竖向朝向
			dir = mDir1.x * cameraForward + cameraRight * mDir1.y;
			// Keeps the direction horizontal; without a camera it stays zero.
			dir.y = 0;
			dir.Normalize();
		}
		// Six ints: floored thumb position, direction times 100 floored (0.707 gives 70, -0.707
		// gives -71), and pointer pixels.
		daldarel.EventCenter.AddUMsg((int)daldarel.EventCenter.UMSG.skill_joystick, mInst,
			new int[]{ Mathf.FloorToInt(currentPos.x),
				Mathf.FloorToInt(currentPos.y),
				Mathf.FloorToInt(dir.x * 100),
				Mathf.FloorToInt(dir.z * 100),
				Mathf.FloorToInt(eventData.position.x),
				Mathf.FloorToInt(eventData.position.y)});
	}

	public void Reset()
	{
		if (!_init)
		{
			return;
		}
		// Only the thumb returns; inWork is unchanged.
		mRt.anchoredPosition3D = bornPos;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		Reset();
	}

	/// <summary>
	/// Averaging the four world corners gives the center whatever the pivot.
	/// </summary>
	Vector3 CalcCenterPos(GameObject go)
	{
		RectTransform rt = go.GetComponent<RectTransform>();
		// 中心点
		Vector3 pos = Vector3.zero;
		// 初始化的位置
		Vector3[] worldErr = new Vector3[4];
		rt.GetWorldCorners(worldErr);
		// 左下角, 左上角
		// 右上角, 右下角
		for (int i = 0; i < 4; ++i)
		{
			pos = pos + worldErr[i];
		}
		pos = pos / 4f;
		return pos;
	}

	public void Release()
	{
		inWork = false;
	}

	public bool GetTouchPos(out Vector2 ret)
	{
		if (Input.GetMouseButton(0))
		{
			ret = Input.mousePosition;
			return true;
		}
		ret = Vector2.zero;
		return false;
	}

	/// <summary>
	/// Sets inWork, so drags only act after this call.
	/// </summary>
	public void AttachGameobject(GameObject ground, GameObject thumb)
	{
		inWork = true;
		inDrag = false;
		// Null for an overlay canvas, which RectTransformUtility treats as plain screen space.
		Camera cam = cachedRootCanvas.worldCamera;
		// Center position
		Vector2 grdScrnPos = RectTransformUtility.WorldToScreenPoint(cam, CalcCenterPos(ground));
		// Dynamic fix position
		bornScenePos = grdScrnPos;
		// 重置Joystick的位置
		RectTransform prnRt = mParent.GetComponent<RectTransform>();
		Vector2 size = prnRt.rect.size;
		Vector2 pivot = prnRt.pivot;

		Vector2 localPoint;
		// Converts into the grandparent's space so the base rect's center lands on ground.
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle(mParent.parent.rectTransform(), grdScrnPos,
			cachedRootCanvas.worldCamera, out localPoint))
		{
			// Image的Pivot为0.5, 0.5
			// 直接设置localPosition因为localToWorld只是考虑了位移
			// 旋转和放缩的修正
			// 反向计算从ScreenPointToLocalPointInRectangle
			localPoint.x = localPoint.x + (pivot.x - 0.5f) * size.x;
			localPoint.y = localPoint.y + (pivot.y - 0.5f) * size.y;
			mParent.transform.localPosition = localPoint;
		}
		Vector2 pos = RectTransformUtility.WorldToScreenPoint(cam, CalcCenterPos(thumb));
		// Without a pressed button, the thumb starts at the thumb object's center.
		if (GetTouchPos(out lastTouchPos) == false)
		{
			lastTouchPos = pos;
		}
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.parent.rectTransform(), lastTouchPos,
			cam, out localPoint))
		{
			localPoint.x = localPoint.x + (mPivot.x - 0.5f) * mSize.x;
			localPoint.y = localPoint.y + (mPivot.y - 0.5f) * mSize.y;
			transform.localPosition = localPoint;
		}
	}
}
