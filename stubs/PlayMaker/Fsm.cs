// Stand-in for PlayMaker (HutongGames.PlayMaker): the FSM core, plain: states, events by name, transitions; no actions run.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    [Flags] public enum UiEvents { None = 0, BeginDrag = 1, Drag = 2, EndDrag = 4, Click = 8, PointerDown = 16, PointerUp = 32, PointerEnter = 64, PointerExit = 128 }

    // Events are shared by name, as PlayMaker's global event list.
    public class FsmEvent
    {
        static readonly Dictionary<string, FsmEvent> registry = new Dictionary<string, FsmEvent>();
        public string Name { get; set; }
        public bool IsGlobal { get; set; }
        public FsmEvent(string name) { Name = name; }
        public static List<FsmEvent> EventList { get { lock (registry) return registry.Values.ToList(); } }
        public static FsmEvent FindEvent(string name) { lock (registry) return name != null && registry.TryGetValue(name, out var e) ? e : null; }
        public static FsmEvent GetFsmEvent(string name)
        {
            lock (registry) { if (!registry.TryGetValue(name, out var e)) registry[name] = e = new FsmEvent(name); return e; }
        }
        public override string ToString() => Name;
    }

    public class FsmTransition
    {
        public FsmEvent FsmEvent { get; set; }
        public string ToState { get; set; }
        public string EventName => FsmEvent?.Name ?? "";
    }

    public class FsmState
    {
        public string Name { get; set; }
        public Fsm Fsm { get; set; }
        public string Description { get; set; } = "";
        public FsmTransition[] Transitions { get; set; } = new FsmTransition[0];
        public FsmState(Fsm fsm) { Fsm = fsm; }
        public override string ToString() => Name;
    }

    public class FsmEventData
    {
        public Fsm SentByFsm;
        public FsmState SentByState;
    }

    // What the FSM did, one line an entry.
    public class FsmLog
    {
        public Fsm Fsm { get; }
        public List<string> Entries { get; } = new List<string>();
        public FsmLog(Fsm fsm) { Fsm = fsm; }
    }

    public class Fsm
    {
        public Fsm() { MyLog = new FsmLog(this); }

        // state machine
        public string Name { get; set; } = "FSM";
        public string StartState { get; set; }
        public FsmState[] States { get; set; } = new FsmState[0];
        public FsmEvent[] Events { get; set; } = new FsmEvent[0];
        public FsmTransition[] GlobalTransitions { get; set; } = new FsmTransition[0];
        public FsmVariables Variables { get; set; } = new FsmVariables();
        public FsmVariables DefaultVariableValues { get; private set; }
        public FsmState ActiveState { get; private set; }
        public string ActiveStateName => ActiveState != null ? ActiveState.Name : "";
        public FsmState PreviousActiveState { get; private set; }
        public FsmTransition LastTransition { get; private set; }
        public bool Initialized { get; private set; }
        public bool Started { get; private set; }
        public bool Finished { get; private set; }
        public bool Active => Started && !Finished && ActiveState != null;
        public bool IsSwitchingState { get; private set; }
        public Action<FsmEvent> OnOutputEvent;
        public Action<FsmState> StateChanged;
        public List<FsmEvent> ExposedEvents = new List<FsmEvent>(), OutputEvents = new List<FsmEvent>();
        public int MaxLoopCountOverride { get; set; }
        public int MaxLoopCount => MaxLoopCountOverride > 0 ? MaxLoopCountOverride : 1000;

        public bool HasState(string name) => GetState(name) != null;
        public FsmState GetState(string name) => States.FirstOrDefault(s => s.Name == name);
        public bool HasEvent(string name) => Events.Any(e => e.Name == name);
        public FsmEvent FindEvent(string name) => Events.FirstOrDefault(e => e.Name == name);

        public void Start()
        {
            Initialized = Started = true; Finished = false;
            DefaultVariableValues = new FsmVariables(Variables);
            SwitchState(GetState(StartState) ?? States.FirstOrDefault());
        }
        public void Stop() { Started = false; ActiveState = null; }
        public void SetState(string name) => SwitchState(GetState(name));
        public void Event(string name) => Event(name == null ? null : FsmEvent.GetFsmEvent(name));
        // The active state's transition for the event wins, then a global transition; output events go to OnOutputEvent.
        public void Event(FsmEvent e)
        {
            if (e == null || !Active) return;
            MyLog.Entries.Add("EVENT " + e.Name);
            var prev = executing; executing = this;
            try
            {
                var t = ActiveState.Transitions.FirstOrDefault(x => x.EventName == e.Name) ?? GlobalTransitions.FirstOrDefault(x => x.EventName == e.Name);
                if (t != null) { LastTransition = t; SwitchState(GetState(t.ToState)); }
                if (OutputEvents.Any(x => x.Name == e.Name)) OnOutputEvent?.Invoke(e);
            }
            finally { executing = prev; }
        }
        void SwitchState(FsmState to)
        {
            if (to == null) return;
            IsSwitchingState = true;
            PreviousActiveState = ActiveState; ActiveState = to; SwitchedState = true;
            MyLog.Entries.Add("ENTER " + to.Name);
            IsSwitchingState = false;
            StateChanged?.Invoke(to);
        }

        // owner
        public MonoBehaviour Owner { get; set; }
        public PlayMakerFSM FsmComponent => Owner as PlayMakerFSM;
        public UnityEngine.Object OwnerObject => Owner;
        public GameObject GameObject => Owner != null ? Owner.gameObject : null;
        public string GameObjectName => GameObject != null ? GameObject.name : "[missing GameObject]";
        public string OwnerName => Owner != null ? Owner.name : "";
        public string OwnerDebugName => Owner != null ? Owner.name : "[missing Owner]";
        public Fsm Host { get; set; }
        public Fsm RootFsm => Host == null ? this : Host.RootFsm;
        public bool IsSubFsm => Host != null;
        public List<Fsm> SubFsmList { get; } = new List<Fsm>();
        public FsmTemplate Template { get; set; }
        public string Password { get; private set; }
        public bool Locked { get; private set; }
        public FsmLog MyLog { get; }

        // settings and editor state, plain values
        public string Description = "", Watermark = "", DocUrl = "";
        public bool IsModifiedPrefabInstance, ShowStateLabel = true, SwitchedState, MouseEvents, setDirty;
        public bool RestartOnEnable = true, ResetVariablesOnEnable, EnableDebugFlow, EnableBreakpoints = true, StepFrame, ManualUpdate, KeepDelayedEventsOnStateExit, Preprocessed;
        public FsmState EditState;
        public bool HandleLevelLoaded, HandleTriggerEnter2D, HandleTriggerExit2D, HandleTriggerStay2D, HandleCollisionEnter2D, HandleCollisionExit2D, HandleCollisionStay2D,
            HandleTriggerEnter, HandleTriggerExit, HandleTriggerStay, HandleCollisionEnter, HandleCollisionExit, HandleCollisionStay, HandleParticleCollision,
            HandleControllerColliderHit, HandleJointBreak, HandleJointBreak2D, HandleOnGUI, HandleFixedUpdate, HandleLateUpdate, HandleApplicationEvents,
            HandleLegacyNetworking, HandleAnimatorMove, HandleAnimatorIK;
        public UiEvents HandleUiEvents;

        // physics event data, as the owner's physics messages leave it
        public Collision CollisionInfo;
        public Collider TriggerCollider;
        public Collision2D Collision2DInfo;
        public Collider2D TriggerCollider2D;
        public ControllerColliderHit ControllerCollider;
        public RaycastHit RaycastHitInfo;
        public GameObject ParticleCollisionGO;
        public float JointBreakForce { get; private set; }
        public Joint2D BrokenJoint2D { get; private set; }
        public GameObject CollisionGO => CollisionInfo != null ? CollisionInfo.gameObject : null;
        public GameObject Collision2dGO => Collision2DInfo != null ? Collision2DInfo.gameObject : null;
        public GameObject TriggerGO => TriggerCollider != null ? TriggerCollider.gameObject : null;
        public GameObject Trigger2dGO => TriggerCollider2D != null ? TriggerCollider2D.gameObject : null;
        public string CollisionName => CollisionGO != null ? CollisionGO.name : "";
        public string Collision2dName => Collision2dGO != null ? Collision2dGO.name : "";
        public string TriggerName => TriggerGO != null ? TriggerGO.name : "";
        public string Trigger2dName => Trigger2dGO != null ? Trigger2dGO.name : "";

        // owner messages: no actions here, so only the data they carry is kept
        public void OnJointBreak(float breakForce) { JointBreakForce = breakForce; Event("JOINT BREAK"); }
        public void OnJointBreak2D(Joint2D joint) { BrokenJoint2D = joint; Event("JOINT BREAK 2D"); }
        public void OnAnimatorMove() { }
        public void OnAnimatorIK(int layerIndex) { }
        public void OnGUI() { }
        public void OnDestroy() { Stop(); Finished = true; raycastHit2D.Remove(this); }
        public void DoBreakError(string error)
        {
            IsBreak = IsErrorBreak = true; LastError = error; BreakAtFsm = this; BreakAtState = ActiveState;
        }

        // statics
        static Fsm executing;
        static readonly Dictionary<Fsm, RaycastHit2D> raycastHit2D = new Dictionary<Fsm, RaycastHit2D>();
        public static FsmEventData EventData = new FsmEventData();
        public static GameObject LastClickedObject;
        public static bool BreakpointsEnabled = true, HitBreakpoint, StepToStateChange;
        public static Fsm StepFsm;
        public static Fsm BreakAtFsm { get; private set; }
        public static FsmState BreakAtState { get; private set; }
        public static bool IsBreak { get; private set; }
        public static bool IsErrorBreak { get; private set; }
        public static string LastError { get; private set; }
        public static List<Fsm> FsmList => PlayMakerFSM.FsmList.Select(f => f.Fsm).ToList();
        public static List<Fsm> SortedFsmList => FsmList.OrderBy(GetFullFsmLabel).ToList();
        public static Fsm NewTempFsm() => new Fsm { Name = "Temp" };
        public static string GetFullFsmLabel(Fsm fsm) => fsm == null ? "None" : fsm.OwnerName + " : " + fsm.Name;
        public static int GetStateIndex(Fsm fsm, FsmState state) => Array.IndexOf(fsm.States, state);
        public static void RecordLastRaycastHit2DInfo(Fsm fsm, RaycastHit2D info) { lock (raycastHit2D) raycastHit2D[fsm] = info; }
        public static RaycastHit2D GetLastRaycastHit2DInfo(Fsm fsm) { lock (raycastHit2D) return raycastHit2D.TryGetValue(fsm, out var h) ? h : default; }
        public static void SetEventDataSentByInfo()
        {
            EventData.SentByFsm = executing; EventData.SentByState = executing?.ActiveState;
        }
    }
}
