/*
 * Turns EasyTouch gestures and ETC joystick callbacks into EventCenter records. One instance
 * claims the static Instance in Awake and keeps its GameObject across scene loads. Start
 * subscribes only that instance's handlers, and OnDestroy unsubscribes them. Most handlers forward
 * their Gesture directly, but the hold flag set by SetInHold filters long taps and touch downs.
 * Joystick moves are converted into a camera-relative world direction and deduplicated before
 * being queued.
 */
using UnityEngine;

namespace daldarel
{

    public class InputMgr : MonoBehaviour
    {
        public static InputMgr Instance { get; private set; }

        void Awake()
        {
            // A second copy logs an error and leaves Instance unchanged, unless
            // GameStat.RestartFlag is set, in which case the newer object takes over.
            if (Instance != null && !GameStat.RestartFlag)
            {
                Service.Log.UnityError("Has multi InputMgr in scene");
                return;
            }
            Instance = this;
            daldarel.res.ResMgr.DontDestroyOnLoad(gameObject);
        }

        // Use this for initialization
        void Start()
        {
            // Copies that lost the Awake check bind nothing, so each gesture is queued once.
            if (Instance != this) return;
            BindEvent();
        }

        void OnDestroy()
        {
            // Runs on every copy; removing a handler that was never added to a C# event does
            // nothing.
            ReleaseEvent();
        }

        void BindEvent()
        {
            EasyTouch.On_SimpleTap += OnClick;
            EasyTouch.On_LongTap += OnHold;
            EasyTouch.On_TouchDown += OnTouchDown;
            EasyTouch.On_TouchUp += OnTouchUp;
            EasyTouch.On_LongTapEnd += OnHoldEnd;
            EasyTouch.On_DoubleTap += OnDoubleClick;
            EasyTouch.On_SwipeEnd += OnSlideEnd;
            EasyTouch.On_SimpleTap2Fingers += OnMutilTouch;
            EasyTouch.On_TouchStart += OnTouchStart;
            EasyTouch.On_Pinch += OnPinchStart;
    
            EasyTouch.On_OverUIElement += OnOverUIElement;
            EasyTouch.On_UIElementTouchUp += OnUIElementTouchUp;
        }

        void ReleaseEvent()
        {
            EasyTouch.On_SimpleTap -= OnClick;
            EasyTouch.On_LongTap -= OnHold;
            EasyTouch.On_TouchDown -= OnTouchDown;
            EasyTouch.On_TouchUp -= OnTouchUp;
            EasyTouch.On_LongTapEnd -= OnHoldEnd;
            EasyTouch.On_DoubleTap -= OnDoubleClick;
            EasyTouch.On_SwipeEnd -= OnSlideEnd;
            EasyTouch.On_SimpleTap2Fingers -= OnMutilTouch;
            EasyTouch.On_TouchStart -= OnTouchStart;
            EasyTouch.On_Pinch -= OnPinchStart;
            EasyTouch.On_OverUIElement -= OnOverUIElement;
            EasyTouch.On_UIElementTouchUp -= OnUIElementTouchUp;
        }


        //
        //  Joystick
        //
        ETCJoystick joystick;
        Camera mainCamera;

        /// <summary>
        /// The stored joystick is the one the start and move handlers check for visibility;
        /// ReleaseETCJoystick removes the handlers but keeps this reference.
        /// </summary>
        public void BindJoystickEvent(ETCJoystick joystick)
        {
            this.joystick = joystick;
            joystick.onTouchStart += OnJoystickStart;
            joystick.onMove += OnJoystickMove;
            joystick.onTouchUp += OnJoystickEnd;
        }


        public void ReleaseETCJoystick(ETCJoystick joystick)
        {
            joystick.onTouchStart -= OnJoystickStart;
            joystick.onMove -= OnJoystickMove;
            joystick.onTouchUp -= OnJoystickEnd;
        }

        //
        //  hold 设置
        //
        bool dirtyHold = false;

        /// <summary>
        /// Marks a hold until EasyTouch reports a long-tap end through OnHoldEnd, and while it is
        /// set, OnHold and OnTouchDown drop their events. A second call before that logs a
        /// timestamped error but still leaves the flag set.
        /// </summary>
        public void SetInHold()
        {
            if (dirtyHold)
            {
                Service.Log.UnityError(System.DateTime.Now.ToString() + "\thold状态重复！");
            }
            dirtyHold = true;
        }
        void OnClick(Gesture gest)
        {
            EventCenter.AddTapEvent(gest);
        }

        void OnDoubleClick(Gesture gest)
        {
            EventCenter.AddDoubleTapEvent(gest);
        }

        void OnSlideEnd(Gesture gest)
        {
            EventCenter.SlideDir dir;
            // Swipe directions without a SlideDir counterpart fall to default and queue nothing.
            switch (gest.swipe)
            {
                case EasyTouch.SwipeDirection.Down: dir = EventCenter.SlideDir.Down; break;
                case EasyTouch.SwipeDirection.Up: dir = EventCenter.SlideDir.Up; break;
                case EasyTouch.SwipeDirection.Left: dir = EventCenter.SlideDir.Left; break;
                case EasyTouch.SwipeDirection.Right: dir = EventCenter.SlideDir.Right; break;
                case EasyTouch.SwipeDirection.UpLeft: dir = EventCenter.SlideDir.UpLeft; break;
                case EasyTouch.SwipeDirection.UpRight: dir = EventCenter.SlideDir.UpRight; break;
                case EasyTouch.SwipeDirection.DownLeft: dir = EventCenter.SlideDir.DownLeft; break;
                case EasyTouch.SwipeDirection.DownRight: dir = EventCenter.SlideDir.DownRight; break;
                default: return;
            }
            EventCenter.AddSlideEvent(dir, gest);
        }


        void OnHold(Gesture gest)
        {
            if (dirtyHold)
                return;
            EventCenter.AddHoldEvent(gest);
        }

        void OnTouchDown(Gesture gest)
        {
            if (dirtyHold)
                return;
            EventCenter.AddTouchDown(gest);
        }

        void OnTouchUp(Gesture gest)
        {
            EventCenter.AddTouchUp(gest);
        }

        void OnHoldEnd(Gesture gest)
        {
            dirtyHold = false;
        }

        void OnMutilTouch(Gesture gest)
        {
            EventCenter.AddMuliTouchEvent(gest);
        }

        void OnTouchStart(Gesture gest)
        {
            EventCenter.AddTouchEvent(gest);
        }

        void OnPinchStart(Gesture gest)
        {
            EventCenter.AddPinchEvent(gest);
        }

        void OnOverUIElement(Gesture gest)
        {
            EventCenter.AddOverUIEvent(gest);
        }

        void OnUIElementTouchUp(Gesture gest)
        {
            EventCenter.AddUITouchUpEvent(gest);
        }

        //
        //  Joystick
        //
        void OnJoystickTouch()
        {
            if (!joystick.visible)
                return;
            joystickInDrag = true;
            this.lastJoystickPos.x = 0;
            this.lastJoystickPos.y = 0;
            this.lastForward.x = 0;
            this.lastForward.y = 0;
            this.lastForward.z = 0;
            EventCenter.AddJoystickStartEvent();
        }
        void OnJoystickStart()
        {
            // A hidden joystick neither starts a drag nor queues a start event, which also blocks
            // its later moves; zeroing both baselines makes the first move compare against the
            // centre.
            if (!joystick.visible)
                return;
            joystickInDrag = true;
            this.lastJoystickPos.x = 0;
            this.lastJoystickPos.y = 0;
            this.lastForward.x = 0;
            this.lastForward.y = 0;
            this.lastForward.z = 0;
            EventCenter.AddJoystickStartEvent();
        }

        Vector3 lastCameraRight = new Vector3(0, 0, 0);
        //  归一化的 摇杆坐标: (x:-1~1,y:-1~1)
        void OnJoystickMove(Vector2 pos)
        {
            if (!joystickInDrag || !joystick.visible) return;
            mainCamera = DaldarelGlobal.GetMainCamera();
            if (mainCamera == null)
                return;
            // Skips moves under 0.01 on both axes while the camera's right vector is unchanged;
            // Unity's Vector3 == already tolerates tiny differences.
            if ((System.Math.Abs(pos.x - this.lastJoystickPos.x) < 0.01) &&
                            (System.Math.Abs(pos.y - this.lastJoystickPos.y) < 0.01) &&
                            lastCameraRight == mainCamera.transform.right)
            {
                return;
            }
            Transform cameraTransform = mainCamera.transform;
            lastCameraRight = cameraTransform.right;
            // The baselines update before the second check, so even a move filtered there becomes
            // the reference for the next one.
            this.lastJoystickPos = pos;
            Vector3 f = lastCameraRight;
            // Cross(right, up) is the camera's forward flattened onto the ground, so stick y
            // drives forward and stick x drives right. With right (1,0,0), pos (0,1) gives
            // (0,0,1), and pos (1,1) gives (1,0,1), normalized to about (0.71,0,0.71). After the
            // scale by 5, a non-zero direction always has length 5 whatever the stick tilt.
            Vector3 f1 = Vector3.Cross(f, Vector3.up) * pos.y;
            f *= pos.x;
            f1 += f;
            f1.Normalize();
            // Drops the move when the direction differs by under 0.01 per component from the last
            // one queued.
            if (System.Math.Abs(this.lastForward.x - f1.x) < 0.01
                 && System.Math.Abs(this.lastForward.y - f1.y) < 0.01
                 && System.Math.Abs(this.lastForward.z - f1.z) < 0.01
                 && lastCameraRight == mainCamera.transform.right
                 )
            {
                return;
            }
            this.lastForward = f1;
            f1 *= 5;
            EventCenter.AddJoystickMoveEvent(f1);
        }
        void OnJoystickEnd()
        {
            // Ends the drag and clears both baselines without a visibility check, so an end event
            // is queued even for a hidden joystick.
            joystickInDrag = false;
            this.lastJoystickPos = new Vector2(0, 0);
            this.lastForward.x = 0;
            this.lastForward.y = 0;
            this.lastForward.z = 0;
            EventCenter.AddJoystickEndEvent();
        }

        Vector2 lastJoystickPos;
        Vector3 lastForward;
        bool joystickInDrag = false;
    }
}
