/*
 * Keeps world-anchored UI in place. Each DoUpdate runs three passes in order: attached Transforms
 * move to their target plus an offset, followed RectTransforms are projected through the world
 * camera into their parent's space, and buffer images step toward their real fill. Entries live in
 * three KDictionary maps, keyed by the driven object, and their records are recycled through Pool
 * instances. Dead entries are collected into the rm lists during a pass and deleted after it, so a
 * map is never changed while it is being walked by index. Followed UI with a nonzero roleId also
 * queues enter-view and leave-view ids.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace daldarel
{
    // 头顶UI（血条、名字）跟随3D目标：每帧把RectTransform放到目标的屏幕位置，
    // 挂接的Transform跟随目标，血条的缓冲条平滑追赶，AOI进出屏幕时通知Lua。
    // 挂到CameraFollow后由它的LateUpdate驱动DoUpdate（自身的LateUpdate被禁用）。
    public class UIFollowMgr : MonoBehaviour
    {
        // 离开视野后多久才发LeaveView（防止在屏幕边缘反复进出）
        private const float AOICoolingTime = 1f;
        // 不在相机前方时把UI移到屏幕外
        private static readonly Vector3 HidePos = new Vector3(-10000f, -10000f, 0f);

        private KDictionary<RectTransform, FollowData> follows = new KDictionary<RectTransform, FollowData>();
        private KDictionary<Transform, AttachData> attaches = new KDictionary<Transform, AttachData>();
        private KDictionary<Image, FillFollow> fills = new KDictionary<Image, FillFollow>();

        private Pool<FollowData> followPool = new Pool<FollowData>(128);
        private Pool<AttachData> attachPool = new Pool<AttachData>(32);
        private Pool<FillFollow> fillPool = new Pool<FillFollow>(64);

        // 当前在视野内的AOI对象
        private HashSet<RectTransform> inView = new HashSet<RectTransform>();
        /// <summary>
        /// These scratch lists are reused on every frame and cleared at the start of each pass.
        /// </summary>
        private List<RectTransform> rmUI = new List<RectTransform>();
        private List<Transform> rmAttach = new List<Transform>();
        private List<Image> rmFill = new List<Image>();

        private Camera worldCam;
        private Camera uiCam;

        void LateUpdate()
        {
            // 还没挂到CameraFollow时自己驱动
            DoUpdate();
        }

        void OnDestroy()
        {
            // Only the view set is cleared here; no LeaveViewEvent is queued for objects that are
            // still in it.
            inView.Clear();
        }

        #region Follow

        private FollowData GetOrNewFollow(RectTransform rt)
        {
            FollowData fd;
            if (follows.GetByKey(rt, out fd))
            {
                return fd;
            }

            // Pool.Get can return null, in which case a new record is created. Every field is
            // reset because a recycled record still holds the values from its previous use.
            fd = followPool.Get() ?? new FollowData();
            fd.t = null;
            fd.h = 0f;
            fd.wPos = Vector3.zero;
            fd.time = 0f;
            fd.roleId = 0;
            fd.coolingTime = 0f;
            follows.Add(rt, fd);
            return fd;
        }

        public void SetFollowLink(RectTransform rt, Transform t, float h)
        {
            if (rt == null)
            {
                return;
            }

            var fd = GetOrNewFollow(rt);
            fd.t = t;
            fd.h = h;
            if (t != null)
            {
                // A null t keeps the stored wPos (zero for a new entry), so the UI stays at that
                // world point.
                fd.wPos = t.position;
            }
            // The cameras are refreshed and the position applied at once, so the UI is placed in
            // this same call instead of waiting for the next DoUpdate.
            UpdateCams();
            UpdateFollow(rt, fd);
        }

        // 固定的世界坐标
        public void SetPos(RectTransform rt, float x, float y, float z)
        {
            SetPos2(rt, x, y, z, 0f);
        }

        // 固定的世界坐标 + 高度
        public void SetPos2(RectTransform rt, float x, float y, float z, float h)
        {
            if (rt == null)
            {
                return;
            }

            var fd = GetOrNewFollow(rt);
            fd.t = null;
            fd.h = h;
            fd.wPos = new Vector3(x, y, z);
            UpdateCams();
            UpdateFollow(rt, fd);
        }

        // 目标进出屏幕时向EventCenter.EnterViewEvent/LeaveViewEvent投递roleId
        public void AddAOIEvent(RectTransform rt, int roleId)
        {
            FollowData fd;
            // AOI events can only be added to an rt that SetFollowLink or SetPos2 has already
            // registered.
            if (rt == null || !follows.GetByKey(rt, out fd))
            {
                return;
            }

            fd.roleId = roleId;
            fd.coolingTime = AOICoolingTime;
            fd.time = Time.time;
            // Removing rt from inView makes the next visible update raise EnterViewEvent again,
            // even if the object is already on screen.
            inView.Remove(rt);
        }

        public void DeleteUI(RectTransform rt)
        {
            FollowData fd;
            if (follows.Remove(rt, out fd))
            {
                inView.Remove(rt);
                fd.t = null;
                // t is cleared before the record goes back to the pool; GetOrNewFollow resets the
                // other fields when the record is reused.
                followPool.Free(fd);
            }
        }

        #endregion

        #region Attach

        public void SetAttach(Transform t, Transform target, float x, float y, float z)
        {
            if (t == null)
            {
                return;
            }

            AttachData ad;
            if (!attaches.GetByKey(t, out ad))
            {
                ad = attachPool.Get() ?? new AttachData();
                attaches.Add(t, ad);
            }
            ad.t = target;
            ad.ov = new Vector3(x, y, z);
            if (target != null)
            {
                // With a null target, t stays where it is, and the next DoUpdate removes the
                // entry.
                t.position = target.position + ad.ov;
            }
        }

        public void DeleteAttach(Transform t)
        {
            AttachData ad;
            if (attaches.Remove(t, out ad))
            {
                ad.t = null;
                attachPool.Free(ad);
            }
        }

        #endregion

        #region Fill

        // target为真实血量条，buf为缓冲条（掉血时慢慢追上target）
        public void SetImageBuf(Image target, Image buf)
        {
            if (target == null || buf == null)
            {
                return;
            }

            FillFollow ff;
            if (!fills.GetByKey(target, out ff))
            {
                ff = fillPool.Get() ?? new FillFollow();
                fills.Add(target, ff);
            }
            ff.target = target;
            ff.buf = buf;
            ff.speed = 0f;
            ff.dirty = false;
            // The buffer starts equal to the real fill, with no catch-up pending.
            buf.fillAmount = target.fillAmount;
        }

        public void SetImageFill(Image target, float fill, float speed)
        {
            if (target == null)
            {
                return;
            }

            // The real bar is set even when no buffer is registered for it.
            target.fillAmount = fill;
            FillFollow ff;
            if (!fills.GetByKey(target, out ff) || ff.buf == null)
            {
                return;
            }

            ff.speed = speed;
            // Catch-up is needed only when speed is positive and the buffer is above the new fill.
            // Example: buf 0.8, fill 0.5 and speed 0.6 per second lower buf by 0.6·dt each frame,
            // so it reaches 0.5 after about 0.5 s.
            if (speed <= 0f || ff.buf.fillAmount <= target.fillAmount)
            {
                // 加血或不需要缓冲：直接同步
                ff.buf.fillAmount = target.fillAmount;
                ff.dirty = false;
            }
            else
            {
                ff.dirty = true;
            }
        }

        public void DeleteBuf(Image target)
        {
            FillFollow ff;
            if (fills.Remove(target, out ff))
            {
                ff.target = null;
                ff.buf = null;
                ff.dirty = false;
                fillPool.Free(ff);
            }
        }

        #endregion

        #region Update

        private void UpdateCams()
        {
            if (worldCam == null || !worldCam.isActiveAndEnabled)
            {
                // The main camera is looked up again only when the cached one is gone or inactive,
                // but the UI camera is re-read on every call.
                worldCam = DaldarelGlobal.GetMainCamera();
            }
            uiCam = daldarel.res.ResMgr.UICam;
        }

        public void DoUpdate()
        {
            UpdateCams();
            float dt = Time.deltaTime;

            // 先更新挂接，头顶UI可能跟随挂接的物体
            rmAttach.Clear();
            for (int i = 0; i < attaches.Count; ++i)
            {
                var k = attaches.GetKey(i);
                AttachData ad;
                attaches.GetByKey(k, out ad);
                // The key is read by index and its record looked up by key. An entry whose
                // Transform or target has been destroyed is only queued here, so the indices stay
                // valid while the loop runs.
                if (k == null || ad.t == null)
                {
                    rmAttach.Add(k);
                    continue;
                }
                k.position = ad.t.position + ad.ov;
            }
            foreach (var k in rmAttach)
            {
                DeleteAttach(k);
            }

            rmUI.Clear();
            for (int i = 0; i < follows.Count; ++i)
            {
                var rt = follows.GetKey(i);
                FollowData fd;
                follows.GetByKey(rt, out fd);
                // A followed entry is removed only when its own RectTransform is destroyed.
                if (rt == null)
                {
                    rmUI.Add(rt);
                    continue;
                }
                UpdateFollow(rt, fd);
            }
            foreach (var rt in rmUI)
            {
                DeleteUI(rt);
            }

            rmFill.Clear();
            for (int i = 0; i < fills.Count; ++i)
            {
                var img = fills.GetKey(i);
                FillFollow ff;
                fills.GetByKey(img, out ff);
                // An entry whose image or buffer image no longer exists is deleted after the pass.
                if (img == null || ff.buf == null)
                {
                    rmFill.Add(img);
                    continue;
                }
                if (!ff.dirty)
                {
                    continue;
                }
                // MoveTowards never overshoots, so the buffer lands exactly on the real fill;
                // dirty stays true until the two differ by no more than 0.0001.
                var cur = Mathf.MoveTowards(ff.buf.fillAmount, ff.target.fillAmount, ff.speed * dt);
                ff.buf.fillAmount = cur;
                ff.dirty = Mathf.Abs(cur - ff.target.fillAmount) > 0.0001f;
            }
            foreach (var img in rmFill)
            {
                DeleteBuf(img);
            }
        }

        private void UpdateFollow(RectTransform rt, FollowData fd)
        {
            // 目标被销毁：停在最后的位置
            if (fd.t != null)
            {
                fd.wPos = fd.t.position;
            }

            if (worldCam == null)
            {
                return;
            }

            // h lifts the anchor along world up before the projection; for example, wPos (0,0,0)
            // with h 2 projects the point (0,2,0).
            var sp = worldCam.WorldToScreenPoint(fd.wPos + Vector3.up * fd.h);
            // A screen z of 0 or less means the point is at or behind the camera, so the UI is
            // moved to HidePos.
            bool front = sp.z > 0f;
            if (!front)
            {
                rt.localPosition = HidePos;
            }
            else
            {
                var prt = rt.parent as RectTransform;
                Vector2 local;
                // With a RectTransform parent, the screen point is converted into the parent's
                // local space through uiCam, and the position is left unchanged if that conversion
                // fails. Without a RectTransform parent, the screen coordinates are used directly
                // as the world position.
                if (prt != null && RectTransformUtility.ScreenPointToLocalPointInRectangle(prt, sp, uiCam, out local))
                {
                    rt.localPosition = new Vector3(local.x, local.y, 0f);
                }
                else if (prt == null)
                {
                    rt.position = new Vector3(sp.x, sp.y, 0f);
                }
            }

            if (fd.roleId != 0)
            {
                // Visible means the point is in front of the camera and inside the screen
                // rectangle, edges included.
                UpdateAOI(rt, fd, front && sp.x >= 0f && sp.y >= 0f && sp.x <= Screen.width && sp.y <= Screen.height);
            }
        }

        private void UpdateAOI(RectTransform rt, FollowData fd, bool visible)
        {
            if (visible)
            {
                // time records the last moment the object was visible. LeaveViewEvent is queued
                // only after the object has been out of view for at least coolingTime; for
                // example, with a cooling time of 1 s and the object last seen at t = 5.0, it is
                // queued on the first update at or after t = 6.0.
                fd.time = Time.time;
                // HashSet.Add returns false when rt is already present, so EnterViewEvent is
                // queued once each time the object comes into view.
                if (inView.Add(rt))
                {
                    EventCenter.EnterViewEvent.Add(fd.roleId);
                }
            }
            else if (inView.Contains(rt) && Time.time - fd.time >= fd.coolingTime)
            {
                inView.Remove(rt);
                EventCenter.LeaveViewEvent.Add(fd.roleId);
            }
        }

        #endregion
    }
}
