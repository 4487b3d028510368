/*
 * Plain serializable data holder with five public camera values and no behavior of its own.
 */
using System;

namespace daldarel
{
	// 触发区域里的镜头参数（CameraFollowTrigger）；0 表示不改这一项（见 CameraFollow.OnEnterFollowInfoTrigger 的范围判断）
	[Serializable]
	public class CameraFollowInfo
	{
		public float farClipPlane;
		public float distance;
		public float fov;
		public float slantAngle;
		public int rotAngle;
	}
}
