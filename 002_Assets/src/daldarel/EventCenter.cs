/*
 * Collects engine-side events into static lists that act as queues. Input, joystick, animation,
 * camera, voice, timer, loading and message producers call the Add methods. These append a record
 * and, in several cases, OR a daldarelEventType bit into EventDirty so a reader can tell which
 * categories have news. Apart from RemoveParticleEnd and the clearing methods, the methods here
 * only append, and Clear empties the lists together with the GUIEventForwarder UI lists. All state
 * is static, so every caller in the process shares it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace daldarel
{
    public static partial class EventCenter
    {
        //
        //  事件类型（多种事件类型逻辑上并发执行）
        //
        public enum daldarelEventType
        {
            /// <summary>
            /// Each member is a distinct single bit, so several can be combined in the uint
            /// EventDirty; Input and Timer together give 1 | 64 = 65.
            /// </summary>
            Input = 1 << 0,
            UI = 1 << 1,
            ObjStart = 1 << 2,
            AnimFrame = 1 << 3,
            Cam = 1 << 4, //摄像机相关
            Voice = 1 << 5, //声音相关
            Timer = 1 << 6, //计时器
        }
        /// <summary>
        /// Bits are set by AddOnStart, the input and joystick adders, AddAnimFrameEvent,
        /// AddCameraEvent, AddVoiceEvent and AddTimerEvent. The loading, particle, animation end
        /// and destroy, camera permission and UMsg adders append without touching it, and no method
        /// here sets the UI bit.
        /// </summary>
        public static uint EventDirty = 0;

        //
        //  Res 加载
        //
        public enum ResEventType
        {
            SceneLoaded,
            ResLoaded,
            ABLoaded,
            SceneLoadPorgress
        }

        /// <summary>
        /// param carries the id passed to AddLevelLoaded or AddAssetsLoaded; those adders leave
        /// asset null.
        /// </summary>
        public struct ResEvent
        {
            public ResEventType type;
            public int param;
            public UnityEngine.GameObject asset;
        }
        public static List<ResEvent> sceneLoadedEvents = new List<ResEvent>();
        /// <summary>
        /// Starts at -1 and is overwritten by SetSceneLoadinggProgress; Clear sets it to 0, not
        /// back to -1.
        /// </summary>
        public static int sceneLoadinggProgress = -1;
        //ab包场景资源加载完
        public static List<ResEvent> LABEvents = new List<ResEvent>();
        //
        //  GameObject.Start
        //
        public static List<int> StartEvents = new List<int>();

        public static bool isSyncLoadDone { get; set; }

        public static void AddLevelLoaded(int id)
        {
            sceneLoadedEvents.Add(new ResEvent() { type = ResEventType.SceneLoaded, param = id });
        }
        
        public static void SetSceneLoadinggProgress(int progress)
        {
            sceneLoadinggProgress = progress;
        }

        public static void AddAssetsLoaded(int id)
        {
            LABEvents.Add(new ResEvent() { type = ResEventType.ABLoaded, param = id });
        }

        /// <summary>
        /// instance is stored as given, so adding the same value twice keeps both entries.
        /// </summary>
        public static void AddOnStart(int instance)
        {
            EventDirty |= (uint)daldarelEventType.ObjStart;
            StartEvents.Add(instance);
        }

        //
        //  AR回调
        //
        public enum AREventType
        {
            AnchorAdded,
            AnchorRemoved,
            AnchorUpdated,
        }
       
        public struct AREvent
        {
            public AREventType type;
        }
        
        /// <summary>
        /// Filled by OnCameraPermissionChange with default CamEvent records; Clear does not touch
        /// this list, and only UnregAREvent empties it.
        /// </summary>
        public static List<CamEvent> camPermissionChangeEventList = new List<CamEvent>();
        
        //摄像机授权事件
        public static void OnCameraPermissionChange()
        {
            camPermissionChangeEventList.Add(new CamEvent());
        }
        
        public static void RegAREvent()
        {
        }

        public static void UnregAREvent()
        {
            camPermissionChangeEventList.Clear();
        }

        //
        //  input event
        //
        public enum SlideDir
        {
            Up, Down, Left, Right,
            UpLeft, UpRight, DownLeft, DownRight,
        }

        /// <summary>
        /// HotKey1 and HotKey100 are pinned at 5 and 100, so the five implicit members before them
        /// take 0 to 4, and JoystickMove and JoystickEnd follow JoystickStart as 201 and 202.
        /// </summary>
        public enum InputType
        {
            SingleClick,
            DoubleClick,
            MutliTouch,
            Slide,
            Hold,
            HotKey1 = 0x5,
            HotKey100 = 0x64,
            Touch = 101,
            Pinch = 102,
            KeyUp = 103,
            TouchDown = 104,
            TouchUp = 105,
            OverUI = 106,
            UITouchUp = 107,
            // for joystick
            JoystickStart = 200,
            JoystickMove,
            JoystickEnd,
        }

        /// <summary>
        /// data carries the SlideDir for Slide and the KeyCode for KeyUp, both cast to int; KeyUp
        /// leaves gest at its default, and the other kinds leave data at 0.
        /// </summary>
        public struct InputEvent
        {
            public InputType type;
            public int data;
            public Gesture gest;
        }

        /// <summary>
        /// Shared by every InputType except the joystick kinds, which go to joystickEvents with a
        /// position instead of a Gesture.
        /// </summary>
        public static List<InputEvent> inputEvents = new List<InputEvent>();
        public static List<UnityEngine.GameObject> psEndEvents = new List<UnityEngine.GameObject>();
        public static List<int> animEndEvents = new List<int>();
        public static List<int> animDestroyEvents = new List<int>();
        public static List<string> animFrameEvents = new List<string>();
        public static List<JoystickEvent> joystickEvents = new List<JoystickEvent>();
        public static List<string> cameraEvents = new List<string>();
        public static List<VoiceEvent> voiceEvents = new List<VoiceEvent>();
        public static List<int> EnterViewEvent = new List<int>();
        public static List<int> LeaveViewEvent = new List<int>();
        public static List<int> TimerUpEvents = new List<int>();


        //  0:id, 1:messageID 2:paramSize 3:param
        public static List<int> UMsg = new List<int>();

        public enum UMSG
        {
            trigger_enter = 1,
            trigger_exit = 2,
            controller_colliderhit = 3,

            skill_joystick = 4,
        }

        /// <summary>
        /// pos is set only for JoystickMove; start and end records keep a zero vector.
        /// </summary>
        public struct JoystickEvent
        {
            public InputType type;
            public UnityEngine.Vector3 pos;
        }

        public static void AddTapEvent(Gesture g)
        {
            EventDirty |= (uint)daldarelEventType.Input;
            inputEvents.Add(new InputEvent() { type = InputType.SingleClick, gest = g });
        }
        public static void AddTouchEvent(Gesture g)
        {
            EventDirty |= (uint)daldarelEventType.Input;
            inputEvents.Add(new InputEvent() { type = InputType.Touch, gest = g });
        }
        public static void AddTouchDown(Gesture g)
        {
            EventDirty |= (uint)daldarelEventType.Input;
            inputEvents.Add(new InputEvent() { type = InputType.TouchDown, gest = g });
        }
        public static void AddTouchUp(Gesture g)
        {
            EventDirty |= (uint)daldarelEventType.Input;
            inputEvents.Add(new InputEvent() { type = InputType.TouchUp, gest = g });
        }
        public static void AddPinchEvent(Gesture g)
        {
            EventDirty |= (uint)daldarelEventType.Input;
            inputEvents.Add(new InputEvent() { type = InputType.Pinch, gest = g });
        }
        public static void AddDoubleTapEvent(Gesture g)
        {
            EventDirty |= (uint)daldarelEventType.Input;
            inputEvents.Add(new InputEvent() { type = InputType.DoubleClick, gest = g });
        }
        public static void AddMuliTouchEvent(Gesture g)
        {
            EventDirty |= (uint)daldarelEventType.Input;
            inputEvents.Add(new InputEvent() { type = InputType.MutliTouch, gest = g });
        }
        public static void AddHoldEvent(Gesture g)
        {
            EventDirty |= (uint)daldarelEventType.Input;
            inputEvents.Add(new InputEvent() { type = InputType.Hold, gest = g });
        }
        public static void AddSlideEvent(SlideDir dir, Gesture g)
        {
            EventDirty |= (uint)daldarelEventType.Input;
            inputEvents.Add(new InputEvent() { type = InputType.Slide, data = (int)dir, gest = g });
        }
        public static void AddKeyUpEvent(UnityEngine.KeyCode key)
        {
            EventDirty |= (uint)daldarelEventType.Input;
            inputEvents.Add(new InputEvent() { type = InputType.KeyUp, data = (int)key });
        }

        public static void AddOverUIEvent(Gesture g)
        {
            EventDirty |= (uint)daldarelEventType.Input;
            inputEvents.Add(new InputEvent() { type = InputType.OverUI, gest = g });
        }

        public static void AddUITouchUpEvent(Gesture g)
        {
            EventDirty |= (uint)daldarelEventType.Input;
            inputEvents.Add(new InputEvent() { type = InputType.UITouchUp, gest = g });
        }

        //
        //  particle system
        //
        public static void AddParticleEnd(UnityEngine.GameObject go)
        {
            psEndEvents.Add(go);
        }

        public static void RemoveParticleEnd(UnityEngine.GameObject go)
        {
            // List.Remove drops only the first matching entry and does nothing if go is absent, so
            // a GameObject added twice needs two calls.
            psEndEvents.Remove(go);
        }

        //
        //  animation
        //
        public static void AddAnimEndEvent(int host)
        {
            animEndEvents.Add(host);
        }

        public static void AddAnimDestroyEvent(int host)
        {
            animDestroyEvents.Add(host);
        }

        public static void AddAnimFrameEvent(string s)
        {
            EventDirty |= (uint)daldarelEventType.AnimFrame;
            animFrameEvents.Add(s);
        }

        //
        //   joystick
        //
        public static void AddJoystickStartEvent()
        {
            EventDirty |= (uint)daldarelEventType.Input;
            var e = new JoystickEvent();
            e.type = InputType.JoystickStart;
            joystickEvents.Add(e);
        }
        public static void AddJoystickMoveEvent(UnityEngine.Vector3 pos)
        {
            EventDirty |= (uint)daldarelEventType.Input;
            var e = new JoystickEvent();
            e.type = InputType.JoystickMove;
            e.pos = pos;
            joystickEvents.Add(e);
        }
        public static void AddJoystickEndEvent()
        {
            EventDirty |= (uint)daldarelEventType.Input;
            var e = new JoystickEvent();
            e.type = InputType.JoystickEnd;
            joystickEvents.Add(e);
        }
        //
        //   camera
        //
        public static void AddCameraEvent(string s)
        {
            EventDirty |= (uint)daldarelEventType.Cam;
            cameraEvents.Add(s);
        }

        //
        //  Voice
        //
        public enum VoiceEventType
        {
            StartRecord,
            StopRecord,
            StartPlay,
            StopPlay,
            ErrorOccur,
        }

        public struct VoiceEvent
        {
            public VoiceEventType type;
            public string param;
        }

        public static void AddVoiceEvent(VoiceEventType type)
        {
            AddVoiceEvent(type, "");
        }

        /// <summary>
        /// param is stored unchanged in the record; the one-argument overload forwards to this one.
        /// </summary>
        public static void AddVoiceEvent(VoiceEventType type, string param)
        {
            EventDirty |= (uint)daldarelEventType.Voice;
            var e = new VoiceEvent();
            e.type = type;
            e.param = param;
            EventCenter.voiceEvents.Add(e);
        }

        //
        // Timer
        //

        public static void AddTimerEvent(int id)
        {
            EventDirty |= (uint)daldarelEventType.Timer;
            EventCenter.TimerUpEvents.Add(id);
        }

        //
        //  UMsg
        //
        public static void AddUMsg(int msg, int id, params int[] param)
        {
            // Records are packed back to back as id, msg, parameter count, then parameters, so a
            // reader steps over the count to reach the next record; msg comes first in the
            // signature but second in the list. AddUMsg(1, 7, 3, 4) appends 7, 1, 2, 3, 4; a null
            // array or no params appends a count of 0 and nothing else.
            UMsg.Add(id);
            UMsg.Add(msg);
            if (param == null)
            {
                UMsg.Add(0);
            }
            else
            {
                UMsg.Add(param.Length);
                UMsg.AddRange(param);
            }
        }

        public static void Clear()
        {
            // Empties every list field declared here except camPermissionChangeEventList, plus the
            // six GUIEventForwarder UI lists, and resets isSyncLoadDone to false; EventDirty keeps
            // its bits.
            daldarel.ui.GUIEventForwarder.UIVoidEvent.Clear();
            daldarel.ui.GUIEventForwarder.UIListEvent.Clear();
            daldarel.ui.GUIEventForwarder.UIFloatEvent.Clear();
            daldarel.ui.GUIEventForwarder.UIBoolEvent.Clear();
            daldarel.ui.GUIEventForwarder.UIStringEvent.Clear();
            daldarel.ui.GUIEventForwarder.UIPositionEvent.Clear();

            inputEvents.Clear();
            joystickEvents.Clear();
            LeaveViewEvent.Clear();
            EnterViewEvent.Clear();
            sceneLoadedEvents.Clear();
            psEndEvents.Clear();
            LABEvents.Clear();
            sceneLoadinggProgress = 0;
            animEndEvents.Clear();
            animDestroyEvents.Clear();
            animFrameEvents.Clear();
            cameraEvents.Clear();
            voiceEvents.Clear();
            StartEvents.Clear();
            TimerUpEvents.Clear();
            isSyncLoadDone = false;
            UMsg.Clear();
        }
    }
}
