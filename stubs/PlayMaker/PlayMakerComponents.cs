// Stand-in for PlayMaker's components (PlayMakerFSM, PlayMakerGUI, PlayMakerProxyBase, FsmTemplate, PlayMakerGlobals): plain, nothing drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using HutongGames.PlayMaker;
using UnityEngine;

public class FsmTemplate : ScriptableObject
{
    public Fsm fsm = new Fsm();
}

public class PlayMakerGlobals : ScriptableObject
{
    public FsmVariables Variables { get; set; } = new FsmVariables();
}

// Base of the components PlayMaker adds to forward Unity messages to its FSMs.
public class PlayMakerProxyBase : MonoBehaviour
{
}

public class PlayMakerFSM : MonoBehaviour
{
    static readonly int mainThreadId = Thread.CurrentThread.ManagedThreadId;
    static readonly List<PlayMakerFSM> fsmList = new List<PlayMakerFSM>();
    public static List<PlayMakerFSM> FsmList => fsmList;
    public static Action<string> OnSettingChanged;
    public static bool ApplicationIsQuitting;
    public static bool DrawGizmos = true;
    /// <summary>
    /// Both version properties return a fixed text here, unlike PlayMaker, which reports its own
    /// release notes and version label.
    /// </summary>
    public static string VersionNotes => "stand-in";
    public static string VersionLabel => "stand-in";
    public static bool IsMainThread => Thread.CurrentThread.ManagedThreadId == mainThreadId;
    public static bool NotMainThread => !IsMainThread;

    public Action OnReset, OnValidated;
    FsmTemplate fsmTemplate;
    Fsm fsm = new Fsm();
    public Fsm Fsm { get => fsm; set { fsm = value; if (fsm != null) fsm.Owner = this; } }
    public FsmTemplate FsmTemplate => fsmTemplate;
    public bool UsesTemplate => fsmTemplate != null;
    public string FsmName { get => fsm.Name; set => fsm.Name = value; }
    public string FsmDescription { get => fsm.Description; set => fsm.Description = value; }
    public bool Active => fsm.Active;
    public string ActiveStateName => fsm.ActiveStateName;
    public FsmState[] FsmStates => fsm.States;
    public FsmEvent[] FsmEvents => fsm.Events;
    public FsmTransition[] FsmGlobalTransitions => fsm.GlobalTransitions;
    public FsmVariables FsmVariables => fsm.Variables;

    void Awake() { fsm.Owner = this; if (!fsmList.Contains(this)) fsmList.Add(this); }
    void Start() { if (!fsm.Started) fsm.Start(); }
    void OnDestroy() { fsmList.Remove(this); fsm.OnDestroy(); }
    void OnApplicationQuit() => ApplicationIsQuitting = true;

    public void SendEvent(string eventName) => fsm.Event(eventName);
    public void ChangeState(FsmEvent fsmEvent) => fsm.Event(fsmEvent);
    public void SetState(string stateName) => fsm.SetState(stateName);
    public void Reset() { fsmTemplate = null; Fsm = new Fsm(); OnReset?.Invoke(); }
    public void Preprocess() => fsm.Preprocessed = true;
    // Proxies forward UI and physics messages; the plain FSM receives them directly.
    public void AddEventHandlerComponents() { }
    // Runs a copy of the template's FSM.
    public void SetFsmTemplate(FsmTemplate template)
    {
        fsmTemplate = template;
        var src = template != null ? template.fsm : new Fsm();
        Fsm = new Fsm
        {
            Name = src.Name, Description = src.Description, StartState = src.StartState, States = src.States, Events = src.Events,
            GlobalTransitions = src.GlobalTransitions, Variables = new FsmVariables(src.Variables), Template = template
        };
        if (isActiveAndEnabled) fsm.Start();
    }
    public IEnumerator DoCoroutine(IEnumerator routine) { while (routine.MoveNext()) yield return routine.Current; }
    public void ShowFullFsmInspector() { }
    public void OnBeforeSerialize() { }
    public void OnAfterDeserialize() { }

    public static void InitInEditor() { }
    public static PlayMakerFSM FindFsmOnGameObject(GameObject go, string fsmName) =>
        go == null ? null : go.GetComponents<PlayMakerFSM>().FirstOrDefault(f => f.FsmName == fsmName);
    public static T GetEventHandlerComponent<T>(GameObject go) where T : PlayMakerProxyBase
    {
        if (go == null) return null;
        var c = go.GetComponent<T>();
        return c != null ? c : go.AddComponent<T>();
    }
    public static void BroadcastEvent(string eventName) => BroadcastEvent(FsmEvent.GetFsmEvent(eventName));
    public static void BroadcastEvent(FsmEvent fsmEvent) { foreach (var f in fsmList.ToArray()) f.fsm.Event(fsmEvent); }
}

// Draws state labels and the cursor in Unity; here the settings are kept, nothing is drawn.
public class PlayMakerGUI : MonoBehaviour
{
    public static PlayMakerGUI Instance { get; private set; }
    public static bool Exists => Instance != null;
    public static bool Enabled => Instance != null && Instance.enabled;
    public static bool EnableStateLabels, EnableStateLabelsInBuild, HideCursor, LockCursor;
    public static Texture MouseCursor;
    public static GUISkin GUISkin;
    public static Matrix4x4 GUIMatrix = Matrix4x4.identity;
    public static Color GUIColor = Color.white, GUIBackgroundColor = Color.white, GUIContentColor = Color.white;
    public static Fsm SelectedFSM;

    public bool previewOnGUI = true, enableGUILayout = true, controlMouseCursor = true, drawStateLabels = true, enableStateLabelsInBuilds,
        GUITextureStateLabels = true, GUITextStateLabels = true, filterLabelsWithDistance;
    public float maxLabelDistance = 10f, labelScale = 1f;

    void Awake() { if (Instance == null) Instance = this; }
    void OnDestroy() { if (Instance == this) Instance = null; }
    public void OnApplicationQuit() { if (Instance == this) Instance = null; }
}
