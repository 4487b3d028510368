/*
 * Drives a camera that orbits a pivot transform using a slant (pitch) angle, a rotation (yaw)
 * angle and a distance, moving it toward desired values in LateUpdate while a follow flag is set,
 * and turning a Bokeh depth-of-field effect on or off as the distance crosses a threshold.
 * Scripted camera animations parent the camera under an animated prefab; RecordCamInfo saves pose,
 * fov and clip planes first, and OnAnimEnd or OnLeaveCave restores them. Static trigger events
 * push distance, slant, rotation, fov and clip overrides, and per-axis flags set there stop
 * ResetInitial from overwriting those axes. Capture methods render into cached render textures,
 * then hand them to renderers or UI images or write them out as JPG files.
 */
using UnityEngine;
using System.IO;
using Kino;

namespace daldarel
{
    /// <summary>
    /// Awake reads a Camera and a Bokeh component from this same object and sets the Bokeh's
    /// enabled flag right away, so both are required.
    /// </summary>
    public class CameraFollow : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake and cleared in OnDestroy; if there are several instances, the one awakened
        /// last is the one stored here.
        /// </summary>
        public static CameraFollow Instance = null;

        #region PUBLIC

        /// <summary>
        /// Orbit centre. Start disables the component when this is null, and InitWithPlayer assigns
        /// it and enables the component again.
        /// </summary>
        public Transform cameraPivot;
        /// <summary>
        /// Handed to Bokeh.pointOfFocus when the close-range effect turns on; InitWithPlayer falls
        /// back to the pivot when this is unset.
        /// </summary>
        public Transform bokehFocus;
        /// <summary>
        /// Current orbit radius used for positioning. Each frame it is damped from lastDistance
        /// toward desiredDistance while follow smoothing runs.
        /// </summary>
        public float distance = 6f;

        #endregion

        #region Camera Follow Ctrl

        /// <summary>
        /// Only Attach and Animation change what LateUpdate does; any other value runs the normal
        /// orbit path.
        /// </summary>
        enum CameraState
        {
            Normal,
            LookAt,
            Animation,
            Restore,
            Attach
        }

        private CameraState camState;

        /// <summary>
        /// Recomputed by GetDesiredPosition every frame before PositionUpdate applies it.
        /// </summary>
        private Vector3 desiredPosition = Vector3.zero;
        public float desiredDistance = 25f;
        /// <summary>
        /// Start value for the distance SmoothDamp. GetDesiredPosition copies distance into it each
        /// frame, so the damping continues from the previous frame's radius.
        /// </summary>
        public float lastDistance = 25f;
        /// <summary>
        /// Yaw in degrees (the Y term of Quaternion.Euler in GetCameraPosition); curRotAngle moves
        /// toward this target.
        /// </summary>
        public float desiredRotAngle = 180f;
        public float curRotAngle = 180f;
        /// <summary>
        /// Velocity reference for the yaw SmoothDampAngle; SetUpdateFollow resets it only when the
        /// follow flag actually flips.
        /// </summary>
        private float mouseXVel = 0f;
        /// <summary>
        /// Pitch in degrees (the X term of Quaternion.Euler). Only SetCameraInfo clamps it to
        /// minSlantAngle..maxSlantAngle.
        /// </summary>
        public float desiredSlantAngle = 40f;
        public float curSlantAngle = 40f;
        public float maxSlantAngle = 80f;
        public float minSlantAngle = 15f;
        private float mouseYVel = 0;
        private float distanceVel = 0f;
        public UIFollowMgr uiFollow = null;
        /// <summary>
        /// Slant used on reset and as the base for PushCamera: a zoom scale of 0 gives 40 and a
        /// scale of 1 gives 40 + (-22) = 18.
        /// </summary>
        private const float DefaultSlantAngleMax = 40f;
        /// <summary>
        /// Smooth time shared by both angle SmoothDampAngle calls in LateUpdate.
        /// </summary>
        public float angleSmoothScale = 0.08f;
        private const float DefaultDistanceMax = 25f;
        /// <summary>
        /// Bokeh switch point. Below 17.5 CheckForBokeh turns the effect on, above it
        /// TestCloseBokeh turns it off, and at exactly 17.5 neither changes it.
        /// </summary>
        private const float AboutHalfMaxDistance = 17.5f;
        /// <summary>
        /// Multiplied by 0.7 to give the distance smooth time, so the default 0.7 gives 0.49 s.
        /// </summary>
        public float camDistanceSpeed = 0.7f;
        /// <summary>
        /// With the speed limit on, yaw speed is capped at maxRotSpeed * 5 * smoothSpdScale (40 * 5
        /// * 1 = 200 deg/s) and pitch at followRotSpeed * smoothSpdScale (40 deg/s).
        /// </summary>
        public float maxRotSpeed = 40f;
        public float smoothSpdScale = 1f;
        public float followRotSpeed = 40f;

        /// <summary>
        /// Added, scaled by curSmoothScale, to DefaultSlantAngleMax to give the zoomed slant.
        /// </summary>
        private const float SlantAngleDelta = -22f;
        private const int DefaultRotationAngle = 180;
        private const int DefaultNearClip = 1;
        private const int DefaultFarClip = 500;
        /// <summary>
        /// Far clip becomes 500 + scale * 400, so a scale of 0.875 gives 850.
        /// </summary>
        private const int FarClipDistDelta = 400;
        /// <summary>
        /// Distance becomes 25 + scale * (-18): scale 0.875 gives 9.25 and scale 1 gives 7.
        /// GetDistanceRange also uses it for its near bound.
        /// </summary>
        private float DistanceDelta = -18f;
        /// <summary>
        /// Zoom scale in 0..1, where 0 is the 25-unit default and 1 is the closest. tmpSmoothScale
        /// holds the pending value, which is applied only when it differs from the current one by
        /// more than 0.005. The current value also sets the Bokeh fNumber.
        /// </summary>
        private float curSmoothScale = 0.875f;
        private float tmpSmoothScale = 0.875f;

        /// <summary>
        /// The camera orbits around, and looks at, a point 1.8 units above the pivot, because both
        /// GetCameraPosition and the LookAt calls add this offset.
        /// </summary>
        private readonly Vector3 DefaultPovOffset = new Vector3(0f, 1.8f, 0f);
        /// <summary>
        /// Guards RecordCamInfo so that only the first call after a restore captures state.
        /// RestoreCamInfo, OnSceneReady and OnLeaveCave clear it.
        /// </summary>
        public bool isRecord = false;
        /// <summary>
        /// Desired values captured by RecordCamInfo; ResumeCameraInfo returns to them and
        /// SetCameraInfo and GetDistanceRange measure from recordDistance.
        /// </summary>
        private float recordDistance = 0;
        private float recordSlantAngle = 0;
        private float recordRotAngle = 0;

        /// <summary>
        /// False until the first trigger entry, which snaps the current values; later entries let
        /// them smooth instead. Once true, ResetCameraInfo leaves fov and clip planes alone.
        /// </summary>
        private bool CameInfoCtrlByTrigger;
        #endregion

        #region Camera Capture

        /// <summary>
        /// Created in Start with Camera and CameraCaptureCtrl components and kept across scene
        /// loads through ResMgr.
        /// </summary>
        private GameObject blurCam;
        private Camera cameraCmp;
        /// <summary>
        /// Optional child camera named "Blt Camera", found in Start only if it is active; CurFov
        /// copies every fov change to it.
        /// </summary>
        private Camera bltCameraCmp;
        private Bokeh _bokeh;
        public bool switchBokeh = true;
        /// <summary>
        /// Created at screen size on the first capture and reused afterwards, so later screen-size
        /// changes do not resize them; OnDestroy releases them.
        /// </summary>
        public RenderTexture capRt = null;
        public RenderTexture uiRt = null;
        public GameObject captureCam = null;

        /// <summary>
        /// Per-axis ownership flags set by OnEnterFollowInfoTrigger. ResetInitial skips each axis
        /// whose flag is set, and OnLeaveCave clears all of them unless the player stays in the
        /// same cave.
        /// </summary>
        private bool isDistCtrlByTrigger;
        private bool isSlantCtrlByTrigger;
        private bool isRotCtrlByTrigger;
        private bool isClipCtrlByTrigger;

        /// <summary>
        /// While true, LateUpdate smooths the angles and distance, and it clears itself once all
        /// three are within 0.1 of their targets. _UpdateSpeedLimit picks the capped speeds over
        /// Mathf.Infinity.
        /// </summary>
        private bool _NeedUpdateFollow = false;
        private bool _UpdateSpeedLimit = false;

        #endregion

        #region ChangeFov

        /// <summary>
        /// Applied by ResetCameraInfo. TargetFov is the end value of the latest timed change, which
        /// BeingFovAdd stacks onto.
        /// </summary>
        private const float DefaultFov = 45f;
        private float TargetFov = 30f;

        /// <summary>
        /// Seconds left in the timed fov change, and the change rate in degrees per second.
        /// </summary>
        private float FovChangeTime = 0f;
        private float FovSpeed = 0f;

        /// <summary>
        /// Set when a timed change starts; only an instant change in BeginFovChange clears it.
        /// </summary>
        private bool isChangingFov = false;
        #endregion

        private void Awake()
        {
            Instance = this;
            cameraCmp = GetComponent<Camera>();

            // Static events are unsubscribed in OnDestroy, so a destroyed component is not called
            // by later triggers.
            CameraFollowTrigger.EnterEvent += OnEnterFollowInfoTrigger;
            CameraFollowTrigger.ExitEvent += OnExitFollowInfoTrigger;

            _bokeh = GetComponent<Bokeh>();
            _bokeh.enabled = false;

            // The UI follower is turned off so its own update does not run; LateUpdate calls
            // DoUpdate after the camera has moved, so the UI tracks the final pose.
            if (uiFollow)
            {
                uiFollow.enabled = false;
            }
        }

        private void Start()
        {
            // Starts at the 25-unit default no matter what distance was set in the inspector.
            distance = DefaultDistanceMax;
            desiredDistance = distance;
            cameraCmp = GetComponent<Camera>();
            var bltCamComponent = GetComponent<Transform>().Find("Blt Camera");
            if (bltCamComponent != null && bltCamComponent.gameObject.activeSelf)
            {
                bltCameraCmp = bltCamComponent.gameObject.GetComponent<Camera>();
            }

            if (cameraPivot == null)
            {
                // Prevents LateUpdate from reading a null pivot until InitWithPlayer supplies one.
                enabled = false;
            }

            blurCam = new GameObject("blur_cam", typeof(Camera), typeof(CameraCaptureCtrl));
            daldarel.res.ResMgr.DontDestroyOnLoad(blurCam);
        }

        private void ResetCameraInfo()
        {
            // Once any trigger has applied, its fov and clip values are left in place.
            if (cameraCmp != null && !CameInfoCtrlByTrigger)
            {
                CurFov = DefaultFov;
                cameraCmp.nearClipPlane = DefaultNearClip;
                cameraCmp.farClipPlane = DefaultFarClip;
            }
        }

        private void OnEnable()
        {
            // Runs again each time the component is re-enabled, for example by InitWithPlayer
            // after OnLeaveCave disabled it.
            ResetCameraInfo();
        }

        private void OnDestroy()
        {
            Instance = null;
            // Render textures allocated by the capture methods are freed here.
            if (capRt != null)
            {
                capRt.Release();
            }
            if (uiRt != null)
            {
                uiRt.Release();
            }

            CameraFollowTrigger.EnterEvent -= OnEnterFollowInfoTrigger;
            CameraFollowTrigger.ExitEvent -= OnExitFollowInfoTrigger;
        }

        public void AttachUIFollow(UIFollowMgr ui)
        {
            uiFollow = ui;
            ui.enabled = false;
        }

        /// <summary>
        /// While an animation is playing only the pivot and enabled flag change, and the camera
        /// stays under the animator until OnAnimEnd. Otherwise the camera resets its axes, detaches
        /// and snaps to the orbit pose.
        /// </summary>
        public void InitWithPlayer(Transform player, bool isMount)
        {
            cameraPivot = player;
            enabled = true;

            if (camState != CameraState.Animation)
            {
                camState = CameraState.Normal;
                ResetInitial();
                // DontDestroyOnLoad only works on a root object, so the parent is cleared first.
                transform.parent = null;
                DontDestroyOnLoad(this);
                transform.position = GetCameraPosition(curSlantAngle, curRotAngle, distance);
                Vector3 pov = cameraPivot.position + DefaultPovOffset;
                transform.LookAt(pov);                
            }

            if (bokehFocus == null)
            {
                bokehFocus = cameraPivot;
            }

            // When not mounted, the depth of field focuses on the player itself.
            if (!isMount)
            {
                _bokeh.pointOfFocus = player;
                bokehFocus = cameraPivot;
            }
        }

        /// <summary>
        /// Makes the camera a child at the player's origin. LateUpdate then only updates the UI,
        /// until InitWithPlayer sets the Normal state and detaches the camera again.
        /// </summary>
        public void AttachPlayer(Transform player)
        {
            camState = CameraState.Attach;
            transform.parent = player;
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;
        }

        /// <summary>
        /// Axes owned by a trigger keep their values and the rest go back to defaults. The pose is
        /// then set directly with no smoothing.
        /// </summary>
        private void ResetInitial()
        {
            if (!isSlantCtrlByTrigger)
            {
                curSlantAngle = DefaultSlantAngleMax;
                desiredSlantAngle = DefaultSlantAngleMax;
            }

            if (!isDistCtrlByTrigger)
            {
                distance = DefaultDistanceMax;
                desiredDistance = DefaultDistanceMax;
                lastDistance = DefaultDistanceMax;
                // With distance just set to 25, which is above 17.5, this turns the Bokeh off if
                // it was on.
                TestCloseBokeh();
            }

            if (!isRotCtrlByTrigger)
            {
                curRotAngle = DefaultRotationAngle;
                desiredRotAngle = DefaultRotationAngle;
            }

            if (!isClipCtrlByTrigger)
            {
                cameraCmp.farClipPlane = DefaultFarClip;
            }

            transform.position = GetCameraPosition(curSlantAngle, curRotAngle, distance);
            Vector3 pov = cameraPivot.position + DefaultPovOffset;
            transform.LookAt(pov);
            ResetCameraInfo();
        }

        /// <summary>
        /// Runs after other updates so the camera sees the pivot's final position for the frame.
        /// Order on the orbit path: fov tween, smoothing, position from angles, then the UI update.
        /// </summary>
        void LateUpdate()
        {
            if (camState == CameraState.Attach)
            {
                if (uiFollow)
                {
                    uiFollow.DoUpdate();
                }
                return;
            }

            if (camState == CameraState.Animation)
            {
                // The clip is treated as finished when normalizedTime passes 0.99 or less than
                // 0.01 s of its length remains by this counter; a missing state ends it at once.
                curCamAnimTime += Time.deltaTime;
                if (camAnimState)
                {
                    if (camAnimState.normalizedTime > 0.99f || (camAnimState.length - curCamAnimTime) < 0.01f)
                    {
                        OnAnimEnd();
                    }
                }
                else
                {
                    daldarel.Service.Log.UnityLine("[CameraFollow.PlayAnim]:curAnimState is null");
                    OnAnimEnd();
                }

                if (actorParent && actor)
                {
                    // Keeps the actor on the animated CamActor node; only the position is copied,
                    // not the rotation.
                    actor.position = actorParent.position;
                }

                if (lookTarget != null)
                {
                    Vector3 pov = lookTarget.position + lookOffset;
                    transform.LookAt(pov);
                }

                if (uiFollow)
                {
                    uiFollow.DoUpdate();
                }

                return;
            }

            if (FovChangeTime > 0)
            {
                // Example: a change from 45 to 30 over 0.3 s gives FovSpeed -50, so roughly -0.83
                // per frame at 60 fps until the time runs out.
                CurFov += FovSpeed * Time.smoothDeltaTime;
                FovChangeTime -= Time.smoothDeltaTime;
            }

            if (_NeedUpdateFollow)
            {
                // SmoothDampAngle takes the short way across the 0/360 wrap, so 350 to 10 moves
                // through 360 rather than back through 180.
                curRotAngle = Mathf.SmoothDampAngle(curRotAngle, desiredRotAngle, ref mouseXVel, angleSmoothScale, _UpdateSpeedLimit ? this.maxRotSpeed * 5 * this.smoothSpdScale : Mathf.Infinity);
                curSlantAngle = Mathf.SmoothDampAngle(curSlantAngle, desiredSlantAngle, ref mouseYVel, angleSmoothScale, _UpdateSpeedLimit ? this.followRotSpeed * this.smoothSpdScale : Mathf.Infinity);

                // Damps from lastDistance rather than distance; the two only differ within a frame
                // because GetDesiredPosition syncs them.
                distance = Mathf.SmoothDamp(lastDistance, desiredDistance, ref distanceVel, this.camDistanceSpeed * 0.7f);

                // Smoothing stops once slant, rotation and distance are all within 0.1 of their
                // targets.
                _NeedUpdateFollow = (Mathf.Abs(curSlantAngle - desiredSlantAngle) > 0.1f || Mathf.Abs(curRotAngle - desiredRotAngle) > 0.1f || Mathf.Abs(desiredDistance - distance) > 0.1f);
                // The Bokeh threshold is only checked while smoothing runs.
                CheckForBokeh();
            }
            // The position is rebuilt every frame even when no smoothing is active, so the camera
            // keeps tracking a moving pivot.
            GetDesiredPosition();
            PositionUpdate();

            if (uiFollow)
            {
                uiFollow.DoUpdate();
            }
        }

        private void GetDesiredPosition()
        {
            desiredPosition = GetCameraPosition(curSlantAngle, curRotAngle, distance);
            lastDistance = distance;
        }

        /// <summary>
        /// Crossing below 17.5 restores the pivot's x-ray material effect, turns on the Bokeh if
        /// switchBokeh allows it, and posts Camera_HMod. TestCloseBokeh then handles the opposite
        /// crossing. fNumber is 0.23 + 0.15 * scale, so it ranges from 0.23 to 0.38 and gives about
        /// 0.361 at the default 0.875.
        /// </summary>
        private void CheckForBokeh()
        {
            if (distance < AboutHalfMaxDistance && !_bokeh.enabled)
            {
                var mgr = cameraPivot.GetComponent<A2MaterialEffectMgr>();
                if (mgr)
                {
                    mgr.RestoreXRayEffect();
                }
                if (switchBokeh)
                {
                    _bokeh.enabled = true;
                }
                _bokeh.pointOfFocus = bokehFocus;
                EventCenter.AddCameraEvent("Camera_HMod");
            }
            TestCloseBokeh();
            if (_bokeh.enabled)
            {
                _bokeh.fNumber = 0.23f + 0.15f * curSmoothScale;
            }
        }

        /// <summary>
        /// Beyond 17.5 the Bokeh is turned off and its focus cleared, and the x-ray effect is
        /// applied only when the pivot's effect manager reports ready. Camera_HMod is posted as
        /// well.
        /// </summary>
        private void TestCloseBokeh()
        {
            if (distance > AboutHalfMaxDistance && _bokeh.enabled)
            {
                _bokeh.enabled = false;
                _bokeh.pointOfFocus = null;
                var mgr = cameraPivot.GetComponent<A2MaterialEffectMgr>();
                if (mgr && mgr.IsReady())
                {
                    mgr.ApplyXRayEffect();
                }
                EventCenter.AddCameraEvent("Camera_HMod");
            }
        }

        /// <summary>
        /// Reports whether the close-range depth-of-field mode is active.
        /// </summary>
        public bool IsNeedHMod()
        {
            return _bokeh.enabled;
        }

        /// <summary>
        /// Sets the position directly; all smoothing comes from the angles and distance fed into
        /// desiredPosition.
        /// </summary>
        private void PositionUpdate()
        {
            transform.position = desiredPosition;
            Vector3 pov = cameraPivot.position + DefaultPovOffset;
            transform.LookAt(pov);
        }

        private static Vector3 camPosOffset = Vector3.zero;
        /// <summary>
        /// Rotates (0, 0, -distance) by pitch then yaw. Example: slant 40, rot 180, distance 25
        /// gives (0, 16.07, 19.15), and with the 1.8 offset the camera sits at pivot + (0, 17.87,
        /// 19.15).
        /// </summary>
        private Vector3 GetCameraPosition(float xAxis, float yAxis, float distance)
        {
            camPosOffset.Set(0f, 0f, -distance);
            Quaternion quaternion = Quaternion.Euler(xAxis, yAxis, 0);
            return cameraPivot.position + quaternion * camPosOffset + DefaultPovOffset;
        }

        private static Vector3 camInfo = Vector3.zero;
        /// <summary>
        /// Packs (rotation, slant, distance) into a shared static vector; Vector3 is a struct, so
        /// callers get a copy.
        /// </summary>
        public Vector3 GetCameraInfo()
        {
            camInfo.x = curRotAngle;
            camInfo.y = curSlantAngle;
            camInfo.z = lastDistance;
            return camInfo;
        }

        /// <summary>
        /// Records the current state if nothing is recorded yet, then returns (recorded distance,
        /// recorded distance - 18, current distance). Example: recorded 25 gives (25, 7,
        /// lastDistance).
        /// </summary>
        public Vector3 GetDistanceRange()
        {
            this.RecordCamInfo();
            camInfo.x = recordDistance;
            camInfo.y = recordDistance + DistanceDelta;
            camInfo.z = lastDistance;
            return camInfo;
        }

        /// <summary>
        /// Restores fov and clip planes but leaves the transform alone (noUpdateNow), then smooths
        /// back to the recorded desired values with speed limits.
        /// </summary>
        public void ResumeCameraInfo()
        {
            RestoreCamInfo(true);
            desiredDistance = recordDistance;
            desiredSlantAngle = recordSlantAngle;
            desiredRotAngle = recordRotAngle;
            this.SetUpdateFollow(true, true);
        }

        /// <summary>
        /// Velocities reset only when the flag flips, so retargeting during smoothing keeps the
        /// current motion.
        /// </summary>
        private void SetUpdateFollow(bool follow, bool speedLimit = true)
        {
            if (this._NeedUpdateFollow != follow)
            {
                mouseXVel = 0f;
                mouseYVel = 0f;
                _NeedUpdateFollow = follow;
            }
            _UpdateSpeedLimit = speedLimit;
        }

        #region ChangeFov

        private float CurFov
        {
            get { return cameraCmp.fieldOfView; }
            set
            {
                cameraCmp.fieldOfView = value;
                if (bltCameraCmp != null)
                {
                    bltCameraCmp.fieldOfView = value;
                }
            }
        }

        /// <summary>
        /// Adds to the pending target if a change is under way, otherwise to the current fov.
        /// Example: at 45, adding 10 gives 55, and adding 5 again mid-change gives 60.
        /// </summary>
        public void BeingFovAdd(int AddFov, float changeTime)
        {
            float targetFov = AddFov + CurFov;

            if (isChangingFov)
            {
                targetFov = AddFov + TargetFov;
            }

            BeginFovChange(targetFov, changeTime);
        }

        public void BeginFovChange(float targetFov, float changeTime)
        {
            // A zero or negative time applies the fov at once and cancels any tween.
            if (changeTime <= 0)
            {
                CurFov = targetFov;
                isChangingFov = false;
                FovChangeTime = 0;
                TargetFov = CurFov;
                return;
            }

            // Differences of 0.1 or less with a positive time change nothing, so any earlier tween
            // keeps running.
            if (Mathf.Abs(targetFov - CurFov) > 0.1f)
            {
                FovChangeTime = changeTime;
                FovSpeed = (targetFov - CurFov) / FovChangeTime;
                TargetFov = targetFov;
                isChangingFov = true;
            }
        }

        public void ResumeSceneFov()
        {

        }

        #endregion
        #region Camera Anim
        /// <summary>
        /// Pose, fov and clip planes saved by RecordCamInfo and put back by RestoreCamInfo.
        /// </summary>
        private Quaternion beforeRot;
        private Vector3 beforePos;

        private Animation camAnimator;
        private AnimationState camAnimState;
        public float beforeFov = 30f;
        private float beforeFarPlane = 150f;
        private float beforeNearPlane = 1f;
        private float curCamAnimTime = 0f;
        private bool hasHeimu = false;
        private Transform heimuObj;

        private GameObject animTarget;
        private Vector3 actorInitPos;
        private Quaternion actorInitRot;
        private Vector3 actorInitScale;
        private Transform actorInitParent;

        private Transform lookTarget;
        private Vector3 lookOffset;
        /// <summary>
        /// Nonzero while an animation prefab is in charge; OnAnimEnd and OnLeaveCave only tear down
        /// when it is set, and the end event carries it.
        /// </summary>
        private int camObjInstID = 0;
        private Transform actor;
        private Transform actorParent;

        /// <summary>
        /// Saves the current pose and sets the LookAt state. Both callers call DoPlayAnim right
        /// after, which switches to Animation.
        /// </summary>
        public void LookTarget(Transform refAnchor, float smoothTime)
        {
            beforeRot = transform.rotation;
            beforePos = transform.position;
            camState = CameraState.LookAt;
        }

        public void PlayAnim(GameObject target, GameObject animPrefab, string clipPath, GameObject lookTarget, float lookOffset, float smoothTime)
        {
            // Record before moving anything so the end of the animation can restore the follow
            // camera.
            RecordCamInfo();
            this.actor = target.transform;
            this.actorInitParent = actor.parent;
            this.actorInitPos = actor.localPosition;
            this.actorInitRot = actor.localRotation;
            this.actorInitScale = actor.localScale;
            var animPrefabTrans = animPrefab.transform;
            animPrefabTrans.parent = target.transform;
            animPrefabTrans.localPosition = Vector3.zero;
            animPrefabTrans.localRotation = Quaternion.identity;
            // Parenting under the target with a zero local pose copies the target's world pose,
            // and unparenting keeps it, so the prefab starts aligned with the actor.
            animPrefabTrans.parent = null;
            this.camObjInstID = animPrefab.GetInstanceID();
            var camRoot = animPrefabTrans.Find("CamRoot");
            this.camAnimator = camRoot.GetComponent<Animation>();
            this.camAnimator.wrapMode = WrapMode.ClampForever;
            this.animTarget = target;
            // The actor's position is pinned to this node each frame by LateUpdate.
            this.actorParent = camRoot.Find("CamActor");

            if (lookTarget != null)
            {
                this.lookTarget = lookTarget.transform;
                this.lookOffset = new Vector3(0, lookOffset, 0);
            }

            var camIC = animPrefab.transform.Find("CamIC");
            if (camIC != null)
            {
                // With no smooth time the camera snaps to the CamIC pose before the clip starts.
                if (smoothTime > 0)
                {
                    LookTarget(camIC, smoothTime);
                    DoPlayAnim(clipPath);
                }
                else
                {
                    transform.rotation = camIC.rotation;
                    transform.position = camIC.position;
                    DoPlayAnim(clipPath);
                }
            }
            else
            {
                DoPlayAnim(clipPath);
            }
        }

        /// <summary>
        /// Like PlayAnim, but there is no actor; the prefab is placed at the given position and
        /// yaw. The local values are set before unparenting, so they are relative to any existing
        /// parent.
        /// </summary>
        public void PlayAnimWithPos(float x, float y, float z, float rot, GameObject animPrefab, string clipPath, GameObject lookTarget, float lookOffset, float smoothTime, bool heimu)
        {
            RecordCamInfo();
            this.actor = null;
            this.animTarget = null;
            var animPrefabTrans = animPrefab.transform;
            animPrefabTrans.localPosition = new Vector3(x, y, z);
            animPrefabTrans.localRotation = Quaternion.Euler(0, rot, 0);
            animPrefabTrans.parent = null;
            this.camObjInstID = animPrefab.GetInstanceID();
            var camRoot = animPrefabTrans.Find("CamRoot");
            this.camAnimator = camRoot.GetComponent<Animation>();
            this.camAnimator.wrapMode = WrapMode.ClampForever;
            this.actorParent = camRoot.Find("CamActor");
            
            // The object is loaded once and then reused; hasHeimu tells DoPlayAnim to attach it
            // for this play.
            if (heimu && heimuObj == null)
            {
                var heimu_pre = daldarel.res.ResMgr.GetGameObject("Camera/heimu", true);
                heimu_pre.name = "heimu";
                this.heimuObj = heimu_pre.transform;
            }

            this.hasHeimu = heimu;

            if (lookTarget != null)
            {
                this.lookTarget = lookTarget.transform;
                this.lookOffset = new Vector3(0, lookOffset, 0);
            }

            var camIC = animPrefab.transform.Find("CamIC");
            if (camIC != null)
            {
                if (smoothTime > 0)
                {
                    LookTarget(camIC, smoothTime);
                    DoPlayAnim(clipPath);
                }
                else
                {
                    transform.rotation = camIC.rotation;
                    transform.position = camIC.position;
                    DoPlayAnim(clipPath);
                }
            }
            else
            {
                DoPlayAnim(clipPath);
            }
        }

        /// <summary>
        /// Only the first call between restores captures state, so nested plays or zooms keep the
        /// original values.
        /// </summary>
        private void RecordCamInfo()
        {
            if (isRecord)
            {
                return;
            }

            isRecord = true;
            beforeRot = transform.rotation;
            beforePos = transform.position;
            beforeFov = cameraCmp.fieldOfView;
            beforeFarPlane = cameraCmp.farClipPlane;
            beforeNearPlane = cameraCmp.nearClipPlane;

            this.recordSlantAngle = this.desiredSlantAngle;
            this.recordDistance = this.desiredDistance;
            this.recordRotAngle = this.desiredRotAngle;
        }

        /// <summary>
        /// With noUpdateNow the transform and parent are kept, so follow smoothing can carry the
        /// camera back instead of snapping.
        /// </summary>
        public void RestoreCamInfo(bool noUpdateNow = false)
        {
            isRecord = false;
            CurFov = beforeFov;
            cameraCmp.farClipPlane = beforeFarPlane;
            cameraCmp.nearClipPlane = beforeNearPlane;
            if (!noUpdateNow)
            {
                transform.position = beforePos;
                transform.rotation = beforeRot;
                transform.parent = null;
            }
        }

        private void DoPlayAnim(string clipPath)
        {
            // Parenting under the animated node lets the clip move the camera.
            transform.parent = this.camAnimator.transform;

            // hasHeimu is a one-shot flag: the object is attached for this play only, and
            // OnAnimEnd detaches it.
            if (hasHeimu)
            {
                heimuObj.parent = transform;
                heimuObj.localPosition = Vector3.zero;
                heimuObj.localRotation = Quaternion.identity;
                hasHeimu = false;
            }

            camAnimator.Stop();

            var clip = daldarel.res.ResMgr.GetAnimClip(clipPath);
            // Each clip is added to the Animation component once, under its own name.
            if (!camAnimator[clip.name])
            {
                camAnimator.AddClip(clip, clip.name);
            }

            camAnimState = camAnimator.PlayQueued(clip.name, QueueMode.PlayNow);
            camState = CameraState.Animation;
            curCamAnimTime = 0f;
        }

        /// <summary>
        /// The teardown runs only while camObjInstID is set, so repeated calls do no harm. It
        /// restores the camera and actor, optionally posts the end event, returns to Normal and
        /// starts follow smoothing toward the current desired values.
        /// </summary>
        private void OnAnimEnd(bool triggerEvent = true)
        {
            if (this.camObjInstID != 0)
            {
                RestoreCamInfo();
                this.transform.parent = null;
                if (this.animTarget != null)
                {
                    var t = this.animTarget.transform;
                    t.parent = this.actorInitParent;
                    t.localPosition = this.actorInitPos;
                    t.localRotation = this.actorInitRot;
                    t.localScale = this.actorInitScale;
                }
                this.lookTarget = null;
                if (triggerEvent)
                {
                    EventCenter.AddAnimEndEvent(this.camObjInstID);
                }
                this.camAnimator.Stop();
                this.camObjInstID = 0;
                this.camAnimState = null;
                this.camState = CameraState.Normal;
                curCamAnimTime = 0f;

                this.SetUpdateFollow(true, true);
            }

            if (this.heimuObj)
            {
                heimuObj.parent = null;
                heimuObj.localPosition = Vector3.zero;
                heimuObj.localRotation = Quaternion.identity;
            }

            daldarel.Service.Log.UnityLine("[CameraFoloow.OnAnimEnd] <<--->>  send camera follow on anim end");
        }

        /// <summary>
        /// Ends the animation without posting the anim-end event.
        /// </summary>
        public void StopAnim()
        {
            OnAnimEnd(false);
        }
        #endregion
        #region Capture

        /// <summary>
        /// Created once, inactive and persistent. Each call copies the main camera's settings and
        /// pose, switches to a solid-color clear and activates it; CaptureFrame deactivates it
        /// again.
        /// </summary>
        private Camera CreateCaptureCam()
        {
            if (captureCam == null)
            {
                captureCam = new GameObject("capture_cam", typeof(Camera));
                captureCam.SetActive(false);
                daldarel.res.ResMgr.DontDestroyOnLoad(captureCam);
            }

            var captureCamCmp = captureCam.GetComponent<Camera>();
            captureCamCmp.CopyFrom(cameraCmp);
            captureCamCmp.clearFlags = CameraClearFlags.SolidColor;

            var captureTransform = captureCam.transform;
            captureTransform.rotation = transform.rotation;
            captureTransform.position = transform.position;

            captureCam.SetActive(true);
            return captureCamCmp;
        }

        private void CreateCaptureTex()
        {
            if (capRt == null)
            {
                // RGB565 has no alpha; the texture has a 24-bit depth buffer and 4x MSAA.
                capRt = new RenderTexture(Screen.width, Screen.height, 24, RenderTextureFormat.RGB565);
                capRt.antiAliasing = 4;
                capRt.Create();
            }
            // Tells the GPU the previous contents are not needed before the next render.
            capRt.DiscardContents();
        }

        private void CreateCaptureUIRt()
        {
            if (uiRt == null)
            {
                uiRt = new RenderTexture(Screen.width, Screen.height, 24, RenderTextureFormat.ARGB32);
                uiRt.antiAliasing = 4;
                uiRt.Create();
            }
            uiRt.DiscardContents();
        }

        public void CaptureFrame()
        {
            var cc = CreateCaptureCam();
            CreateCaptureTex();
            cc.targetTexture = capRt;
            cc.Render();
            cc.targetTexture = null;
            captureCam.SetActive(false);
            EventCenter.AddCameraEvent("CaptureDone");
        }

        /// <summary>
        /// Redirects the main camera for a single render and then restores its previous target.
        /// </summary>
        public void CaptureFrameMain()
        {
            CreateCaptureTex();
            var old = cameraCmp.targetTexture;
            cameraCmp.targetTexture = capRt;
            cameraCmp.Render();
            cameraCmp.targetTexture = old;
            EventCenter.AddCameraEvent("CaptureDone");
        }

        public void CaptureFrameUI()
        {
            CreateCaptureUIRt();
            var cc = daldarel.res.ResMgr.UICam;
            cc.targetTexture = uiRt;
            cc.Render();
            // The UI camera's target is set back to null, not to whatever it had before.
            cc.targetTexture = null;
            EventCenter.AddCameraEvent("CaptureDone");
        }

        public void ApplyCapturedFrame(GameObject go)
        {
            foreach (var r in go.GetComponentsInChildren<Renderer>())
            {
                // sharedMaterial means every object using that material sees the capture.
                r.sharedMaterial.SetTexture("_CamCapture", this.capRt);
            }
        }

        public bool ApplyCapturedFrameUIToUi(GameObject go)
        {
            if (uiRt == null)
            {
                return false;
            }
            var t = uiRt;
            // A RawImage takes the texture directly; otherwise the Image's material gets it as
            // _MainTex.
            var raw = go.GetComponent<UnityEngine.UI.RawImage>();
            if (raw)
            {
                raw.material = null;
                raw.texture = t;
            }
            else
            {
                var img = go.GetComponent<UnityEngine.UI.Image>();
                img.sprite = null;
                img.material.SetTexture("_MainTex", t);
            }
            return true;
        }

        public bool ApplyCapturedFrameToUi(GameObject go)
        {
            if (capRt == null)
            {
                return false;
            }
            var t = capRt;
            var raw = go.GetComponent<UnityEngine.UI.RawImage>();
            if (raw)
            {
                raw.material = null;
                raw.texture = t;
            }
            else
            {
                var img = go.GetComponent<UnityEngine.UI.Image>();
                img.sprite = null;
                img.material.SetTexture("_MainTex", t);
            }
            return true;
        }

        /// <summary>
        /// Reads the UI capture back into a Texture2D through RenderTexture.active, encodes it as
        /// JPG under persistentDataPath and passes the path to the gallery.
        /// </summary>
        public bool SaveCapturedFrame(string shortPath)
        {
            if (uiRt == null)
            {
                return false;
            }
            var t2d = new Texture2D(uiRt.width, uiRt.height, TextureFormat.ARGB32, false);
            RenderTexture.active = uiRt;
            t2d.ReadPixels(new Rect(0, 0, uiRt.width, uiRt.height), 0, 0);
            t2d.Apply();
            RenderTexture.active = null;
            var bytes = t2d.EncodeToJPG();
            var path = GetPath(shortPath);
            File.WriteAllBytes(path, bytes);
            GameStat.SavePictureToGallery(path);
            return true;
        }

        /// <summary>
        /// Returns "" without a UI capture, the file path, or "path;thumbPath" when a thumbnail
        /// name is given. A zero width or height means the whole frame.
        /// </summary>
        public string ShareCapturedFrame(string shortPath, string thumb, float thumbScale, float x, float y, int w, int h)
        {
            if (uiRt == null)
            {
                return "";
            }
            if (w == 0 || h == 0)
            {
                w = uiRt.width;
                h = uiRt.height;
                x = 0f;
                y = 0f;
            }

            var t2d = new Texture2D(w, h, TextureFormat.ARGB32, false);
            RenderTexture.active = uiRt;
            t2d.ReadPixels(new Rect(x, y, w, h), 0, 0);
            t2d.Apply();
            RenderTexture.active = null;
            var bytes = t2d.EncodeToJPG();
            var path = GetPath(shortPath);
            File.WriteAllBytes(path, bytes);
            var result = path;

            if (thumb.Length > 0)
            {
                // The thumbnail size comes from the full capture, not the crop: 1920x1080 at scale
                // 0.25 gives 480x270.
                int thumbW = Mathf.RoundToInt(this.uiRt.width * thumbScale);
                int thumbH = Mathf.RoundToInt(this.uiRt.height * thumbScale);
                Color32[] pixels = Utils.ResizeTexture(t2d, thumbW, thumbH);
                t2d.Reinitialize(thumbW, thumbH, TextureFormat.ARGB32, false);
                t2d.SetPixels32(pixels);
                t2d.Apply();
                var thumb_bytes = t2d.EncodeToJPG();
                var thumb_path = GetPath(thumb);
                File.WriteAllBytes(thumb_path, thumb_bytes);

                result = string.Format("{0};{1}", result, thumb_path);
            }
            return result;
        }

        #endregion

        #region Others
        /// <summary>
        /// Starts at 1. OnSceneReady resets the camera only while it is above 0, and a call with
        /// entering false sets it to 0 until OnLeaveCave sets 1 again.
        /// </summary>
        private int enteringScene = 1;

        public void OnSceneReady(bool entering)
        {
            this.isRecord = false;
            if (enteringScene > 0)
            {
                ResetInitial();
            }
            enteringScene = entering ? enteringScene : 0;
        }

        /// <summary>
        /// Tears down any running animation like OnAnimEnd, but posts no event and does not start
        /// follow smoothing. Trigger ownership survives only when the player stays in the same
        /// cave, and the component ends disabled.
        /// </summary>
        public void OnLeaveCave(bool is_same_cave)
        {
            CameraShake.CancelShake();

            if (this.camObjInstID != 0)
            {
                if (this.camAnimator)
                {
                    this.camAnimator.Stop();
                }
                RestoreCamInfo();
                transform.parent = null;
                if (animTarget != null)
                {
                    var t = this.animTarget.transform;
                    t.parent = this.actorInitParent;
                    t.localPosition = this.actorInitPos;
                    t.localRotation = this.actorInitRot;
                    t.localScale = this.actorInitScale;
                }
                this.lookTarget = null;
                this.camObjInstID = 0;
                this.camAnimState = null;
                this.camState = CameraState.Normal;
            }
            this.isRecord = false;
            enteringScene = 1;

            if (!is_same_cave)
            {
                isDistCtrlByTrigger = false;
                isSlantCtrlByTrigger = false;
                isRotCtrlByTrigger = false;
                isClipCtrlByTrigger = false;
                this.CameInfoCtrlByTrigger = false;
            }
            enabled = false;
        }

        /// <summary>
        /// Accumulates a zoom step into 0..1. Example: 0.875 - 0.5 = 0.375 gives distance 25 - 6.75
        /// = 18.25, slant 40 - 8.25 = 31.75 and far clip 650.
        /// </summary>
        public void PushCamera(float delta)
        {
            tmpSmoothScale = Mathf.Clamp01(tmpSmoothScale + delta);
            if (Mathf.Abs(tmpSmoothScale - curSmoothScale) > 0.005f)
            {
                this.RecordCamInfo();
                curSmoothScale = tmpSmoothScale;
                desiredDistance = DefaultDistanceMax + curSmoothScale * DistanceDelta;
                desiredSlantAngle = DefaultSlantAngleMax + curSmoothScale * SlantAngleDelta;
                this.SetUpdateFollow(true, true);
                cameraCmp.farClipPlane = DefaultFarClip + curSmoothScale * FarClipDistDelta;
            }
        }

        /// <summary>
        /// Sets absolute yaw and clamped slant. Distance is measured from recordDistance rather
        /// than the default (recorded 25 with delta 0.5 gives 16), and smoothing runs without speed
        /// limits.
        /// </summary>
        public void SetCameraInfo(float rot, float slant, float delta)
        {
            desiredRotAngle = rot;
            desiredSlantAngle = Mathf.Clamp(slant, minSlantAngle, maxSlantAngle);

            tmpSmoothScale = Mathf.Clamp01(delta);
            if (Mathf.Abs(tmpSmoothScale - curSmoothScale) > 0.005f)
            {
                curSmoothScale = tmpSmoothScale;
                desiredDistance = this.recordDistance + curSmoothScale * DistanceDelta;
            }
            this.SetUpdateFollow(true, false);
            cameraCmp.farClipPlane = DefaultFarClip + curSmoothScale * FarClipDistDelta;
        }

        public string GetPath(string shortPath)
        {
            return Path.Combine(Application.persistentDataPath, shortPath);
        }

        public void ChangeFollowParams(float dist, float fov, float slant)
        {
            desiredDistance = dist;
            BeginFovChange(fov, 0.3f);
            desiredSlantAngle = slant;

            // Inverts the distance formula: 16 gives (16 - 25) / -18 = 0.5; distances above 25
            // clamp to 0 and below 7 clamp to 1.
            this.curSmoothScale = Mathf.Clamp01((dist - DefaultDistanceMax) / DistanceDelta);
            this.tmpSmoothScale = this.curSmoothScale;
            this.SetUpdateFollow(true, true);
        }

        /// <summary>
        /// Each field applies only within its range: far clip above 50, distance strictly between
        /// 15 and 80, fov strictly between 30 and 75, slant in (0, 180]. Rotation always applies,
        /// with 0 meaning 180. The first entry snaps the current values and leaves smoothing off;
        /// later entries smooth toward the new targets.
        /// </summary>
        public void OnEnterFollowInfoTrigger(int triggerID, GameObject host, CameraFollowInfo info)
        {
            if (cameraCmp && info.farClipPlane > 50)
            {
                cameraCmp.farClipPlane = info.farClipPlane;
                this.isClipCtrlByTrigger = true;
            }

            if (info.distance > 15 && info.distance < 80)
            {
                this.desiredDistance = info.distance;
                if (!CameInfoCtrlByTrigger)
                {
                    this.distance = info.distance;
                    this.lastDistance = info.distance;
                }
                this.TestCloseBokeh();
                this.isDistCtrlByTrigger = true;
            }

            if (info.fov > 30 && info.fov < 75)
            {
                CurFov = info.fov;
            }

            if (info.slantAngle > 0 && info.slantAngle <= 180)
            {
                if (!CameInfoCtrlByTrigger)
                {
                    curSlantAngle = info.slantAngle;
                }
                desiredSlantAngle = info.slantAngle;
                isSlantCtrlByTrigger = true;
            }

            int needRotAng = Mathf.Abs(info.rotAngle);
            needRotAng = needRotAng > 0 ? info.rotAngle : DefaultRotationAngle;

            if (!CameInfoCtrlByTrigger)
            {
                curRotAngle = needRotAng;
            }
            else
            {
                // Normalizes the current yaw into 0..360 after truncating to an integer, for
                // example 359.7 becomes 359, before smoothing starts.
                int fromAng = ClampAngle((int)this.curRotAngle);
                curRotAngle = fromAng;
            }

            desiredRotAngle = needRotAng;
            isRotCtrlByTrigger = true;
            this.SetUpdateFollow(CameInfoCtrlByTrigger, true);
            CameInfoCtrlByTrigger = true;
        }

        public void OnExitFollowInfoTrigger(int triggerID, GameObject host)
        {

        }
        #endregion

        /// <summary>
        /// Wraps into 0..360 with both ends kept: -30 gives 330, 725 gives 5, and 360 stays 360.
        /// </summary>
        private static int ClampAngle(int angle)
        {
            var ret = angle;
            while (ret < 0)
            {
                ret += 360;
            }
            while (ret > 360)
            {
                ret -= 360;
            }
            return ret;
        }

        /// <summary>
        /// When from is at least to, it returns to if the direct gap is the shorter one, else to +
        /// 360. Example: from 350 and to 10 gives gaps 340 and 20, so it returns 370.
        /// </summary>
        private static int GetRealToAngle(int from, int to)
        {
            if (from >= to)
            {
                var real = from - to;
                var big = to + 360 - from;
                if (real <= big)
                {
                    return to;
                }
                else
                {
                    return 360 + to;
                }
            }
            else
            {
                var real = to - from;
                var big = from + to - 360;
                if (real <= big)
                {
                    return to;
                }
                else
                {
                    return -to;
                }
            }
        }
    }
}
