// Stand-in for PlayMaker (HutongGames.PlayMaker): the FSM core, plain: states, events by name, transitions, event targets and
// delayed events; no actions run.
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
        public FsmEvent(string name) { Name = name; }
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
        public FsmTransition[] Transitions { get; set; } = new FsmTransition[0];
        public override string ToString() => Name;
    }

    public class FsmEventData
    {
        public Fsm SentByFsm;
        public FsmState SentByState;
    }

    public enum OwnerDefaultOption { UseOwner, SpecifyGameObject }

    // A GameObject parameter: the FSM's owner or a given one.
    public class FsmOwnerDefault
    {
        public OwnerDefaultOption OwnerOption { get; set; }
        public FsmGameObject GameObject { get; set; } = new FsmGameObject();
    }

    // Where Fsm.Event(target, ...) sends an event.
    public class FsmEventTarget
    {
        public enum EventTarget { Self, GameObject, GameObjectFSM, FsmComponent, BroadcastAll, HostFSM, SubFSMs }
        public EventTarget target;
        public FsmOwnerDefault gameObject = new FsmOwnerDefault();
        public string fsmName = "";
        public bool excludeSelf, sendToChildren;
        public PlayMakerFSM fsmComponent;
    }

    // An event sent once its delay (seconds of game time, counted by Fsm.UpdateDelayedEvents) has passed.
    public class DelayedEvent
    {
        readonly Fsm fsm;
        readonly FsmEventTarget eventTarget;
        public FsmEvent FsmEvent { get; }
        public float Delay { get; }
        public float Timer { get; private set; }
        public bool Finished { get; private set; }
        public DelayedEvent(Fsm fsm, FsmEventTarget eventTarget, FsmEvent fsmEvent, float delay)
        {
            this.fsm = fsm; this.eventTarget = eventTarget; FsmEvent = fsmEvent; Delay = delay;
        }
        public void Update()
        {
            if (Finished) return;
            Timer += Time.deltaTime;
            if (Timer < Delay) return;
            Finished = true;
            fsm.Event(eventTarget, FsmEvent);
        }
        public void Kill() => Finished = true;
    }

    // What the FSM did, one line an entry.
    public class FsmLog
    {
        public Fsm Fsm { get; }
        public List<string> Entries { get; } = new List<string>();
        public FsmLog(Fsm fsm) { Fsm = fsm; }
    }

    public class Fsm : IComparable
    {
        public const int CurrentDataVersion = 2;
        public const int DefaultMaxLoops = 1000;

        public Fsm() { MyLog = new FsmLog(this); }
        // A copy of source's state machine and settings (not its running state), with overrideVariables' values if given.
        public Fsm(Fsm source, FsmVariables overrideVariables) : this()
        {
            // States, Events and GlobalTransitions are the same arrays and objects as source's,
            // unlike PlayMaker, which copies each state. InitStates, which Init reaches through
            // InitData, points the shared states' Fsm at this FSM, so source's states then name
            // this FSM too.
            Name = source.Name; Description = source.Description; StartState = source.StartState; States = source.States; Events = source.Events;
            GlobalTransitions = source.GlobalTransitions; Variables = new FsmVariables(source.Variables); Template = source.Template;
            EventTarget = source.EventTarget; DataVersion = source.DataVersion; RestartOnEnable = source.RestartOnEnable;
            ResetVariablesOnEnable = source.ResetVariablesOnEnable; KeepDelayedEventsOnStateExit = source.KeepDelayedEventsOnStateExit;
            ManualUpdate = source.ManualUpdate; MaxLoopCountOverride = source.MaxLoopCountOverride;
            outputIndices = (int[])source.outputIndices.Clone();
            if (overrideVariables != null) Variables.ApplyVariableValues(overrideVariables);
        }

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
        /// <summary>
        /// Nothing here checks state switches against this limit, whereas PlayMaker stops an FSM
        /// that switches state more than this many times in one frame.
        /// </summary>
        public int MaxLoopCount => MaxLoopCountOverride > 0 ? MaxLoopCountOverride : DefaultMaxLoops;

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
        // A switch asked while switching (from StateChanged) waits for UpdateStateChanges, right after.
        public void SwitchState(FsmState to)
        {
            if (to == null) return;
            if (IsSwitchingState) { switchToState = to; return; }
            IsSwitchingState = true;
            if (!KeepDelayedEventsOnStateExit) KillDelayedEvents();
            // Entering a state here runs no exit or enter actions and sends no FINISHED event, so
            // a FINISHED transition fires only when something sends that event by name. In
            // PlayMaker a state whose actions are all done, including a state with no actions,
            // sends FINISHED.
            PreviousActiveState = ActiveState; ActiveState = to; SwitchedState = true;
            MyLog.Entries.Add("ENTER " + to.Name);
            try { StateChanged?.Invoke(to); }
            finally { IsSwitchingState = false; }
            UpdateStateChanges();
        }
        FsmState switchToState;
        public void UpdateStateChanges()
        {
            var to = switchToState;
            switchToState = null;
            if (to != null) SwitchState(to);
        }
        public void GotoPreviousState() => SwitchState(PreviousActiveState);
        public void ReEnterState() => SwitchState(ActiveState);
        public List<FsmTransition> GetGlobalTransitionsToState(FsmState state) => GlobalTransitions.Where(t => state != null && t.ToState == state.Name).ToList();

        // events to other FSMs
        public FsmEventTarget EventTarget { get; set; }
        public void Event(FsmEventTarget eventTarget, string fsmEventName) => Event(eventTarget, FsmEvent.GetFsmEvent(fsmEventName));
        public void Event(FsmEventTarget eventTarget, FsmEvent fsmEvent)
        {
            if (eventTarget == null) { Event(fsmEvent); return; }
            switch (eventTarget.target)
            {
                case FsmEventTarget.EventTarget.Self: Event(fsmEvent); break;
                case FsmEventTarget.EventTarget.GameObject:
                    BroadcastEventToGameObject(GetOwnerDefaultTarget(eventTarget.gameObject), fsmEvent, null, eventTarget.sendToChildren, eventTarget.excludeSelf); break;
                case FsmEventTarget.EventTarget.GameObjectFSM: SendEventToFsmOnGameObject(GetOwnerDefaultTarget(eventTarget.gameObject), eventTarget.fsmName, fsmEvent); break;
                case FsmEventTarget.EventTarget.FsmComponent: if (eventTarget.fsmComponent != null) eventTarget.fsmComponent.Fsm.Event(fsmEvent); break;
                case FsmEventTarget.EventTarget.BroadcastAll: BroadcastEvent(fsmEvent, eventTarget.excludeSelf); break;
                case FsmEventTarget.EventTarget.HostFSM: Host?.Event(fsmEvent); break;
                case FsmEventTarget.EventTarget.SubFSMs: foreach (var sub in SubFsmList.ToArray()) sub.Event(fsmEvent); break;
            }
        }
        public void ProcessEvent(FsmEvent fsmEvent, FsmEventData eventData)
        {
            if (eventData != null) EventData = eventData;
            Event(fsmEvent);
        }
        public void BroadcastEvent(string fsmEventName, bool excludeSelf) => BroadcastEvent(FsmEvent.GetFsmEvent(fsmEventName), excludeSelf);
        public void BroadcastEvent(FsmEvent fsmEvent, bool excludeSelf)
        {
            foreach (var fsm in FsmList) if (!(excludeSelf && fsm == this)) fsm.Event(fsmEvent);
        }
        public void BroadcastEventToGameObject(GameObject go, FsmEvent fsmEvent, FsmEventData eventData, bool sendToChildren, bool excludeSelf)
        {
            if (go == null) return;
            if (eventData != null) EventData = eventData;
            foreach (var f in sendToChildren ? go.GetComponentsInChildren<PlayMakerFSM>() : go.GetComponents<PlayMakerFSM>())
                if (!(excludeSelf && f.Fsm == this)) f.Fsm.Event(fsmEvent);
        }
        // fsmName empty: every FSM of the GameObject
        public void SendEventToFsmOnGameObject(GameObject gameObject, string fsmName, FsmEvent fsmEvent)
        {
            if (gameObject == null) return;
            foreach (var f in gameObject.GetComponents<PlayMakerFSM>())
                if (string.IsNullOrEmpty(fsmName) || f.FsmName == fsmName) f.Fsm.Event(fsmEvent);
        }
        public void SendDisableEvent() => Event("DISABLE");
        public GameObject GetOwnerDefaultTarget(FsmOwnerDefault ownerDefault)
        {
            if (ownerDefault == null) return null;
            return ownerDefault.OwnerOption == OwnerDefaultOption.UseOwner ? GameObject : ownerDefault.GameObject?.Value;
        }

        // delayed events, counted down by Update
        readonly List<HutongGames.PlayMaker.DelayedEvent> delayedEvents = new List<HutongGames.PlayMaker.DelayedEvent>();
        public List<HutongGames.PlayMaker.DelayedEvent> DelayedEvents => delayedEvents;
        public HutongGames.PlayMaker.DelayedEvent DelayedEvent(FsmEvent fsmEvent, float delay) => DelayedEvent(null, fsmEvent, delay);
        public HutongGames.PlayMaker.DelayedEvent DelayedEvent(FsmEventTarget eventTarget, FsmEvent fsmEvent, float delay)
        {
            var d = new HutongGames.PlayMaker.DelayedEvent(this, eventTarget, fsmEvent, delay);
            delayedEvents.Add(d);
            return d;
        }
        public void UpdateDelayedEvents()
        {
            foreach (var d in delayedEvents.ToArray()) if (delayedEvents.Contains(d)) d.Update();
            delayedEvents.RemoveAll(d => d.Finished);
        }
        // Kill: pending events never fire (their Finished is set); Clear: the list is emptied.
        public void KillDelayedEvents() { foreach (var d in delayedEvents) d.Kill(); delayedEvents.Clear(); }
        public void ClearDelayedEvents() => delayedEvents.Clear();

        // life cycle, as the owner component drives it
        public bool HasErrors { get; set; }
        public int DataVersion { get; set; } = CurrentDataVersion;
        public void UpdateDataVersion() => DataVersion = CurrentDataVersion;
        public void InitStates() { foreach (var s in States) s.Fsm = this; }
        // every event a transition uses is one of the FSM's events, shared by name
        public void InitEvents()
        {
            var used = States.SelectMany(s => s.Transitions).Concat(GlobalTransitions).Select(t => t.FsmEvent);
            Events = Events.Concat(used).Where(e => e != null).GroupBy(e => e.Name).Select(g => FsmEvent.GetFsmEvent(g.Key)).ToArray();
        }
        public void InitData() { InitStates(); InitEvents(); Variables.Init(); }
        public void InitInEditor() => InitData();
        public void Preprocess(MonoBehaviour component) { Owner = component; InitData(); Preprocessed = true; }
        public void ForcePreprocess() { Preprocessed = false; Preprocess(Owner); }
        public void Init(MonoBehaviour component)
        {
            Owner = component;
            if (!Preprocessed) Preprocess(component); else InitData();
            Initialized = true;
        }
        public void Reinitialize() { Initialized = false; Init(Owner); }
        public void CheckIfDirty()
        {
            if (!setDirty) return;
            setDirty = false;
            if (Initialized) Reinitialize();
        }
        // the states hold no actions here: nothing to serialize
        public void SaveActions() { }
        public void SaveDefaultVariableValues() => DefaultVariableValues = new FsmVariables(Variables);
        public void ResetVariableValues() { if (DefaultVariableValues != null) Variables.ApplyVariableValues(DefaultVariableValues); }
        public void OnEnable()
        {
            if (ResetVariablesOnEnable) ResetVariableValues();
            if (!Started || RestartOnEnable) Start();
        }
        public void OnDisable()
        {
            if (!RestartOnEnable) return;
            KillDelayedEvents();
            Stop();
        }
        public void Update()
        {
            if (!Active) return;
            UpdateDelayedEvents();
            UpdateStateChanges();
        }
        // the states hold no actions here: nothing runs on the physics step or after Update
        public void FixedUpdate() { }
        public void LateUpdate() { }
        // The state machine without states, events, transitions or variables.
        public void Clear()
        {
            Stop();
            StartState = null; States = new FsmState[0]; Events = new FsmEvent[0]; GlobalTransitions = new FsmTransition[0];
            Variables = new FsmVariables(); DefaultVariableValues = null; ExposedEvents.Clear(); OutputEvents.Clear(); outputIndices = new int[0];
            ClearDelayedEvents(); PreviousActiveState = null; LastTransition = null; Initialized = Started = Finished = false;
        }
        public void Reset(MonoBehaviour component)
        {
            Clear();
            Owner = component; Name = "FSM"; Description = ""; Watermark = ""; DocUrl = ""; EventTarget = null; HasErrors = false;
            DataVersion = CurrentDataVersion; Preprocessed = false; SubFsmList.Clear();
        }
        public Fsm CreateSubFsm(FsmTemplate template)
        {
            var sub = new Fsm(template != null ? template.fsm : new Fsm(), null) { Host = this, Owner = Owner, Template = template };
            SubFsmList.Add(sub);
            return sub;
        }
        public Fsm GetSubFsm(string subFsmName) => SubFsmList.FirstOrDefault(f => f.Name == subFsmName);
        public void Lock(string pass) { if (Locked) return; Password = pass; Locked = true; }
        public void Unlock(string pass) { if (!Locked || pass != Password) return; Password = null; Locked = false; }
        public int CompareTo(object obj) => obj is Fsm f ? string.CompareOrdinal(GetFullFsmLabel(this), GetFullFsmLabel(f)) : 0;

        // output variables (of a template run as a sub-FSM), by index into Variables.GetAllNamedVariables()
        int[] outputIndices = new int[0];
        public NamedVariable[] GetOutputVariables()
        {
            var all = Variables.GetAllNamedVariables();
            return outputIndices.Where(i => i >= 0 && i < all.Length).Select(i => all[i]).ToArray();
        }
        public string[] GetOutputVariableNames() => GetOutputVariables().Select(v => v.Name).ToArray();
        public void SetOutputVariables(NamedVariable[] variables)
        {
            var all = Variables.GetAllNamedVariables();
            outputIndices = (variables ?? new NamedVariable[0]).Select(v => Array.IndexOf(all, v)).Where(i => i >= 0).Distinct().ToArray();
        }
        public void ClearOutputFlags() => outputIndices = new int[0];
        public void SanityCheckOutputIndices()
        {
            int n = Variables.GetAllNamedVariables().Length;
            outputIndices = outputIndices.Where(i => i >= 0 && i < n).Distinct().ToArray();
        }

        // variables of this FSM (else the global ones)
        public FsmObject GetFsmObject(string varName) => Variables.GetFsmObject(varName);
        public FsmMaterial GetFsmMaterial(string varName) => Variables.GetFsmMaterial(varName);
        public FsmTexture GetFsmTexture(string varName) => Variables.GetFsmTexture(varName);
        public FsmFloat GetFsmFloat(string varName) => Variables.GetFsmFloat(varName);
        public FsmInt GetFsmInt(string varName) => Variables.GetFsmInt(varName);
        public FsmBool GetFsmBool(string varName) => Variables.GetFsmBool(varName);
        public FsmString GetFsmString(string varName) => Variables.GetFsmString(varName);
        public FsmVector2 GetFsmVector2(string varName) => Variables.GetFsmVector2(varName);
        public FsmVector3 GetFsmVector3(string varName) => Variables.GetFsmVector3(varName);
        public FsmRect GetFsmRect(string varName) => Variables.GetFsmRect(varName);
        public FsmQuaternion GetFsmQuaternion(string varName) => Variables.GetFsmQuaternion(varName);
        public FsmColor GetFsmColor(string varName) => Variables.GetFsmColor(varName);
        public FsmGameObject GetFsmGameObject(string varName) => Variables.GetFsmGameObject(varName);
        public FsmArray GetFsmArray(string varName) => Variables.GetFsmArray(varName);
        public FsmEnum GetFsmEnum(string varName) => Variables.GetFsmEnum(varName);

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
        public FsmTemplate UsedInTemplate;
        public bool NameIsExpanded = true, ControlsIsExpanded = true, DebugIsExpanded, ExperimentalIsExpanded, InfoIsExpanded, InputsIsExpanded = true,
            OutputsIsExpanded = true, EventsIsExpanded, SettingsIsExpanded;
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

        // owner messages: no actions here, so the data they carry is kept and PlayMaker's system event is sent
        public void OnCollisionEnter(Collision collisionInfo) { CollisionInfo = collisionInfo; Event("COLLISION ENTER"); }
        public void OnCollisionStay(Collision collisionInfo) { CollisionInfo = collisionInfo; Event("COLLISION STAY"); }
        public void OnCollisionExit(Collision collisionInfo) { CollisionInfo = collisionInfo; Event("COLLISION EXIT"); }
        public void OnTriggerEnter(Collider other) { TriggerCollider = other; Event("TRIGGER ENTER"); }
        public void OnTriggerStay(Collider other) { TriggerCollider = other; Event("TRIGGER STAY"); }
        public void OnTriggerExit(Collider other) { TriggerCollider = other; Event("TRIGGER EXIT"); }
        public void OnParticleCollision(GameObject other) { ParticleCollisionGO = other; Event("PARTICLE COLLISION"); }
        public void OnCollisionEnter2D(Collision2D collisionInfo) { Collision2DInfo = collisionInfo; Event("COLLISION ENTER 2D"); }
        public void OnCollisionStay2D(Collision2D collisionInfo) { Collision2DInfo = collisionInfo; Event("COLLISION STAY 2D"); }
        public void OnCollisionExit2D(Collision2D collisionInfo) { Collision2DInfo = collisionInfo; Event("COLLISION EXIT 2D"); }
        public void OnTriggerEnter2D(Collider2D other) { TriggerCollider2D = other; Event("TRIGGER ENTER 2D"); }
        public void OnTriggerStay2D(Collider2D other) { TriggerCollider2D = other; Event("TRIGGER STAY 2D"); }
        public void OnTriggerExit2D(Collider2D other) { TriggerCollider2D = other; Event("TRIGGER EXIT 2D"); }
        public void OnControllerColliderHit(ControllerColliderHit hitCollider) { ControllerCollider = hitCollider; Event("CONTROLLER COLLIDER HIT"); }
        // nothing is drawn
        public void OnDrawGizmos() { }
        public void OnDrawGizmosSelected() { }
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
