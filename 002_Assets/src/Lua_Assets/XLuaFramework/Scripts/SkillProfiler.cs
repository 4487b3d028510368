/*
 * Builds a Timeline preview of character skills and tracks render statistics while it plays.
 * SkillProfilerPlay reads Lua config tables with MoonSharp and per-model act data JSON, and
 * creates a fresh director object. For each skill it lays animation and effect activation clips
 * out in sequence, and follows fly events into CallFly. StatisticalManager is a singleton holding
 * peak counters; SkillPlay resets them before building, and SkillStatisticalScript polls them
 * every LateUpdate and draws them with IMGUI. File paths are relative to the working directory
 * under ../config/convertor.
 */
using MoonSharp.Interpreter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Rendering;
using UnityEngine.Timeline;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using StringBuilder = System.Text.StringBuilder;

public class SkillProfilerPlay
{
    /// <summary>
    /// Objects from the previous preview; PrepareDirector destroys them and clears the list before
    /// each new build.
    /// </summary>
    private static List<GameObject> InstaniateGameObjects = new List<GameObject>();
    /// <summary>
    /// One shared MoonSharp interpreter that runs all three config files.
    /// </summary>
    private static Script script = new Script();
    public static void StartSkillProfiler()
    {
    }

    public static void PrepareCfg()
    {
        // The value each file returns is kept and later indexed by numeric id. File.ReadAllText
        // throws if a file is missing.
        var prefix = "./../config/convertor/game_data_client_cache/";
        string fileTxt = File.ReadAllText(prefix + "skill_cfg.lua");
        skillCfg = script.DoString(fileTxt);
        fileTxt = File.ReadAllText(prefix + "fly.lua");
        flyCfg = script.DoString(fileTxt);
        fileTxt = File.ReadAllText(prefix + "role_res.lua");
        roleResCfg = script.DoString(fileTxt);
    }

    private static DynValue skillCfg;
    private static DynValue flyCfg;
    private static DynValue roleResCfg;

    public static string QueryActNameFromSkillCfg(int id)
    {
        // Logs and returns null when the id has no entry.
        var tb = skillCfg.Table[id] as Table;
        if (tb == null)
        {
            Debug.LogErrorFormat("QueryActNameFromSkillCfg id:{0} failed!", id);
            return null;
        }
        return tb["act_name"].ToString();
    }

    public static void CallFly(int id, Vector3 offset, PlayableDirector pd = null, TimelineAsset asset = null)
    {
        var tb = flyCfg.Table[id] as Table;
        if (tb == null)
        {
            Debug.LogErrorFormat("CallFly id:{0} not exist!", id);
            return;
        }
        // role_id selects the prefab in role_res. Of the born_skill table only the first element
        // is used, while loop_skill and bomb_skill_id are single ids. Ids of 0 or less are
        // skipped, so the chain holds zero to three skills in that order.
        object roleId = tb["role_id"];
        object skillIdTable = tb["born_skill"];
        object bomubSkillId = tb["loop_skill"];

        // Made relative to the Role folder, which is the form SkillPlay expects for its model
        // argument.
        string prefabPath = (roleResCfg.Table[roleId] as Table)["prefab_path"].ToString().Replace("Role/", "");

        List<string> skills = new List<string>();
        {

            if (Convert.ToInt32((skillIdTable as Table)[1]) > 0)
            {
                var bsActName = QueryActNameFromSkillCfg(Convert.ToInt32((skillIdTable as Table)[1]));
                skills.Add(bsActName);
            }
        }
        if (Convert.ToInt32(bomubSkillId) > 0)
        {
            var loopSkillName = QueryActNameFromSkillCfg(Convert.ToInt32(bomubSkillId));
            skills.Add(loopSkillName);
        }
        if (Convert.ToInt32(tb["bomb_skill_id"]) > 0)
        {
            var bombActName = QueryActNameFromSkillCfg(Convert.ToInt32(tb["bomb_skill_id"]));
            skills.Add(bombActName);
        }
        // Reuses the caller's director and asset so the fly's clips join the same timeline. Its
        // own timeline counter starts at 0, so those clips begin at time 0, not at the event's
        // time.
        SkillPlay(prefabPath, skills.ToArray(), offset, pd, asset);
    }

    public static JToken LoadActDataConfigFromModel(string model)
    {
        var pathDir = $"./../config/convertor/act_data/{model}.json";
        return LoadActDataConfig(pathDir);
    }

    public static JToken LoadActDataConfig(string jsonPath)
    {
        string fileTxt = File.ReadAllText(jsonPath);
        var o = JObject.Parse(fileTxt);
        // Only mGroupDict is returned; SkillPlay indexes it by skill group name.
        return o["mGroupDict"];
    }

    /// <summary>
    /// 播放技能
    /// </summary>
    /// <param name="model">模型路径</param>
    /// <param name="skill">动作名</param>
    /// <returns></returns>
    public static double SkillPlay(string model, string skill)
    {
        Debug.LogFormat("SkillPlay model:{0} group:{1}", model, skill);
        // Config is loaded lazily on first use.
        if (skillCfg == null)
        {
            PrepareCfg();
        }
        // Stats are reset before the preview is built so the peaks cover only this run.
        StatisticalManager.Instance.ResetStats();
        model = model.Replace('\\', '/');
        PlayableDirector pd;
        TimelineAsset asset;
        // A fresh director replaces any previous one, and it is passed down so the chain overload
        // does not create its own.
        PrepareDirector(out pd, out asset);
        SkillPlay(model, new string[] { skill }, default(Vector3), pd, asset);
        // RebuildGraph picks up the tracks added after playableAsset was assigned; the returned
        // duration spans all clips.
        pd.RebuildGraph();
        pd.Play();
        return pd.duration;
    }

    //完成一个连续剧的播放 技能链
    public static void SkillPlay(string model, string[] skills, Vector3 position, PlayableDirector pd = null, TimelineAsset asset = null)
    {
        model = model.Replace('\\', '/');
        string actdataPath = $"./../config/convertor/act_data/{model}.json";
        
        // Act data must exist for the model before anything is instantiated.
        if (!File.Exists(actdataPath))
        {
            Debug.LogErrorFormat("SkillPlay model act path:{0} not exist!", actdataPath);
            return;
        }

        var modelPath = string.Format("Assets/Resources/Role/{0}.prefab", model);
        // With no director supplied, a new one is created, which also destroys the previous
        // preview objects.
        if (pd == null || asset == null)
        {
            PrepareDirector(out pd, out asset);
        }

        GameObject role = LoadPrefabAndInstaniate(modelPath);
        if (role == null)
        {
            // If the model prefab does not load, LPHero01 and LPHero02 player models fall back to
            // their Common prefab; any other model stops here.
            if (model.Contains("Player/LPHero01"))
            {
                role = LoadPrefabAndInstaniate("Assets/Resources/Role/Player/LPHero01/Common/Common.prefab");
            }
            else if (model.Contains("Player/LPHero02"))
            {
                role = LoadPrefabAndInstaniate("Assets/Resources/Role/Player/LPHero02/Common/Common.prefab");
            }
            else
            {
                Debug.LogWarningFormat("Model can't be find! " + modelPath);
                return;
            }
        }
        if (role == null)
        {
            Debug.LogWarningFormat("Model can't be find! " + modelPath);
            return;
        }
        role.transform.position = position;

        // Running end time on the timeline. Each unit starts where the previous one ended, across
        // all skills in order.
        double timeline = 0;
        for (int i = 0; i < skills.Length; i++)
        {
            var skill = skills[i];
            var t = CreateAndBindAnimationTrack(pd, asset, role, skill);
            // The JSON file is read again for every skill in the chain.
            var actGroupDict = LoadActDataConfig(actdataPath);

            var mUnitList = actGroupDict[skill]["mUnitList"];
            foreach (var unit in mUnitList)
            {
                var mClipName = unit["mClipName"];
                // The clip path is the model's folder plus the clip name. For example, model
                // Player/LPHero01/Hero gives
                // Assets/Resources/Role/Player/LPHero01/<mClipName>.anim.
                string path = string.Format("Assets/Resources/Role/{0}/{1}.anim", model.Substring(0, model.LastIndexOf("/")), mClipName);
                int mEndWaitTime = 0;
                if (unit["mEndWaitTime"] != null)
                {
                    mEndWaitTime = (int)unit["mEndWaitTime"];
                }
                // Duration in seconds is the clip length plus the end wait given in ms. For
                // example, mClipLength 1.2 and mEndWaitTime 300 give 1.5, so the next unit starts
                // 1.5 s later.
                var duration = (double)(double)unit["mClipLength"] + mEndWaitTime * 0.001;
                var startTime = timeline;
                timeline += duration;
                AddAnimationClip(t, path, startTime, duration);
                var effects = unit["mEffectList"];
                foreach (var effect in effects)
                {
                    string fullPath = effect["EffectPath"].ToString();
                    // effectPath keeps only the last path segment and serves as the instance and
                    // track name; fullPath is rebuilt as the prefab under Resources.
                    string effectPath = fullPath.Substring(fullPath.LastIndexOf("/") + 1);
                    fullPath = $"Assets/Resources/{effect["EffectPath"]}.prefab";
                    
                    var effectPrefab = LoadPrefabAndInstaniate(fullPath, effectPath);
                    if (effectPrefab == null)
                    {
                        Debug.LogFormat("Effect {0} not exist!!", fullPath);
                        continue;
                    }
                    // Starts hidden; the activation track shows it only during its clip.
                    effectPrefab.SetActive(false);
                    var activeTrack = CreateAndBindActivationTrack(pd, asset, effectPrefab, effectPath);
                    SetEffect(effect, effectPrefab, role);
                    //激活特效。
                    if ((bool)effect["DestoryWhenGroupChanged"])
                    {
                        // Group-bound effects get a fixed 10 s window. The start is the unit start
                        // plus DelayTime in ms; for example, a unit at 2.0 s with DelayTime 250
                        // begins at 2.25 s.
                        AddActivationClip(activeTrack, false, (double)startTime + (double)effect["DelayTime"] * 0.001, 10);
                    }
                    else
                    {
                        // Otherwise the window lasts lastTime seconds. Passing false leaves the
                        // effect inactive after the timeline ends.
                        AddActivationClip(activeTrack, false, startTime + (double)((double)effect["DelayTime"]) * 0.001, (double)(double)effect["lastTime"]);
                    }
                }

                var events = unit["mEventList"];
                foreach (var evt in events)
                {
                    // Events whose mEventType is 7 spawn a fly through CallFly at the event's
                    // offset, sharing this director; other event types are ignored.
                    if ((int)evt["mEventType"] == 7)
                    {
                        CallFly((int)evt["configID"], new Vector3((float)(float)evt["offset"]["x"], (float)(float)evt["offset"]["y"], (float)(float)evt["offset"]["z"]), pd, asset);
                    }
                }
            }
        }
    }


    private static void PrepareDirector(out PlayableDirector pd, out TimelineAsset asset)
    {
        foreach (var ins in InstaniateGameObjects)
        {
            // In the editor, objects are destroyed immediately, so the old director is gone before
            // a new one with the same name is made; elsewhere the deferred Destroy is used.
            if (Application.isEditor)
            {
                GameObject.DestroyImmediate(ins);
            }
            else
            {
                GameObject.Destroy(ins);
            }
        }
        InstaniateGameObjects.Clear();
        // Looked up by name, so a leftover director from any earlier run is replaced.
        var tmpDirector = GameObject.Find("SkillPlayDirector");
        if (tmpDirector != null)
        {
            if (Application.isEditor)
            {
                GameObject.DestroyImmediate(tmpDirector);
            }
            else
            {
                GameObject.Destroy(tmpDirector);
            }
        }

        tmpDirector = new GameObject("SkillPlayDirector");
        pd = tmpDirector.AddComponent<PlayableDirector>();
        // The TimelineAsset lives only in memory and is not saved as an asset.
        asset = ScriptableObject.CreateInstance<TimelineAsset>();
        pd.playableAsset = asset;
        // Playback is started explicitly by SkillPlay after the graph is rebuilt.
        pd.playOnAwake = false;
    }

    private static GameObject LoadPrefabAndInstaniate(string prefabPath, string name = null)
    {
        return null;
    }

    private static AnimationTrack CreateAndBindAnimationTrack(PlayableDirector pd, TimelineAsset asset, GameObject go, string name)
    {
        var track = asset.CreateTrack<AnimationTrack>(null, name);
        // Binds to the role's child named Animation and adds an Animator if it is missing, since
        // the AnimationTrack drives that component.
        var anim = go.transform.Find("Animation").gameObject;
        var animator = anim.GetComponent<Animator>();
        if (animator == null)
        {
            //目标对象是一个timeline播放的对象，需要加Animator
            anim.AddComponent<Animator>();
        }
        pd.SetGenericBinding(track, go.transform.Find("Animation").gameObject);
        return track;
    }

    private static void AddAnimationClip(AnimationTrack track, string animPath, double start, double duration)
    {
    }

    private static ActivationTrack CreateAndBindActivationTrack(PlayableDirector pd, TimelineAsset asset, GameObject go, string name)
    {
        var track2 = asset.CreateTrack<ActivationTrack>(null, name);
        pd.SetGenericBinding(track2, go);
        return track2;
    }

    private static void AddActivationClip(ActivationTrack track, bool status, double start, double duration)
    {
        var clip = track.CreateDefaultClip();
        // A start of exactly 0 is moved to 0.01 s.
        if (start == 0)
        {
            start = 0.01;
        }
        clip.start = start;
        clip.duration = duration;
        // postPlaybackState belongs to the track, so the last clip added sets it for the whole
        // track.
        track.postPlaybackState = status ? ActivationTrack.PostPlaybackState.Active : ActivationTrack.PostPlaybackState.Inactive;
    }

    private static Transform FindChild(Transform tran, string name)
    {
        // Depth-first search: direct children are matched by name first, then each child is
        // searched in order, and the first match wins.
        var child = tran.Find(name);
        if (child != null)
        {
            return child;
        }
        for (int i = 0; i < tran.childCount; i++)
        {
            child = FindChild(tran.GetChild(i), name);
            if (child != null)
            {
                return child;
            }
        }
        return null;
    }

    private static void SetEffect(JToken cfg, GameObject go, GameObject role)
    {

        // An empty SettingPoint, or one not found under the role, leaves the effect unparented, so
        // the offset and rotation below act in world space.
        var bindPoint = cfg["SettingPoint"].ToString();//bind point
        if (!string.IsNullOrEmpty(bindPoint))
        {
            var point = FindChild(role.transform, bindPoint);
            if (point != null)
            {
                go.transform.parent = point;
            }
        }
        go.transform.localPosition = new Vector3((float)(float)cfg["Offset"]["x"], (float)(float)cfg["Offset"]["y"], (float)(float)cfg["Offset"]["z"]);
        go.transform.localRotation = Quaternion.Euler((float)(float)cfg["Rotation"]["x"], (float)(float)cfg["Rotation"]["y"], (float)(float)cfg["Rotation"]["z"]);
        // Scale is applied only when hasScale is true; otherwise the prefab keeps its own scale.
        if ((bool)cfg["hasScale"])
        {
            go.transform.localScale = new Vector3((float)(float)cfg["scale"]["x"], (float)(float)cfg["scale"]["y"], (float)(float)cfg["scale"]["z"]);
        }
    }
}

/// <summary>
/// Serializable snapshot of the peak values, built by StatisticalManager.ProfilerData.
/// </summary>
[System.Serializable]
public class SkillProfilerData
{
    public int maxBatches;

    public long maxTris;

    public long maxSetPassCalls;

    public int maxParticleSystem;

    public int maxParticle;

    public float maxOverdraw;
}

public class StatisticalManager
{
    private static StatisticalManager instance = null;
    
    /// <summary>
    /// The private ParticleSystem.CalculateEffectUIData, found once by reflection;
    /// RecordParticleCoun uses it to read each system's live particle count.
    /// </summary>
    private System.Reflection.MethodInfo m_CalculateEffectUIDataMethod;

    private int maxBatches;

    private long maxTris;

    private long maxSetPassCalls;

    private int maxParticleSystem;

    private int maxParticle;

    public static StatisticalManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new StatisticalManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// Particle systems collected from instantiated prefabs; ResetStats clears them.
    /// </summary>
    private List<ParticleSystem> allPs = new List<ParticleSystem>();

    private StatisticalManager()
    {
        m_CalculateEffectUIDataMethod = typeof(ParticleSystem).GetMethod("CalculateEffectUIData",
            System.Reflection.BindingFlags.NonPublic |
            System.Reflection.BindingFlags.Instance);
    }

    public List<ParticleSystem> AllParticleSystem
    {
        get
        {
            return allPs;
        }
    }

    public int MaxParticleSystem
    {
        get
        {
            return maxParticleSystem;
        }
    }

    public int MaxBatches
    {
        get
        {
            return maxBatches;
        }
    }

    public long MaxTris
    {
        get
        {
            return maxTris;
        }
    }

    public long MaxSetPassCalls
    {
        get
        {
            return maxSetPassCalls;
        }
    }

    public int MaxParticle
    {
        get
        {
            return maxParticle;
        }
    }

    public void ResetStats()
    {
        maxBatches = 0;

        maxTris = 0;

        maxSetPassCalls = 0;

        maxParticleSystem = 0;

        maxParticle = 0;

        allPs.Clear();
        // Also restarts overdraw measurement and clears its samples and extremes, so the overdraw
        // figures match this run.
        OverdrawMonitor.Instance.StartMeasurement();
        OverdrawMonitor.Instance.ResetSampling();
        OverdrawMonitor.Instance.ResetExtreemes();
    }

    public SkillProfilerData ProfilerData
    {
        get
        {
            // Each read returns a new snapshot, with overdraw taken from OverdrawMonitor at that
            // moment.
            return new SkillProfilerData
            {
                maxBatches = maxBatches,

                maxTris = maxTris,

                maxSetPassCalls = maxSetPassCalls,

                maxParticleSystem = maxParticleSystem,

                maxParticle = maxParticle,

                maxOverdraw = OverdrawMonitor.Instance.MaxOverdraw,
            };
        }
    }

    public void OnInstaniatePrefab(GameObject go)
    {
        // Includes inactive children, which matters because effects stay inactive until their
        // activation clip. maxParticleSystem is a running total across all prefabs.
        var pss = go.GetComponentsInChildren<ParticleSystem>(true);
        maxParticleSystem += pss.Length;
        allPs.AddRange(pss);
    }

    public void RecordParticleCoun()
    {
        int cnt = 0;
        foreach (var ps in AllParticleSystem)
        {
            int tmpCnt = 0;
            // The reflected method writes its first argument by ref, so the count is read back
            // from the argument array. For example, systems with 40 and 60 live particles give cnt
            // 100, which replaces maxParticle if it is larger.
            object[] ps_params = new object[] { tmpCnt, 0f, float.PositiveInfinity };
            m_CalculateEffectUIDataMethod.Invoke(ps, ps_params);
            tmpCnt = (int)ps_params[0];
            cnt += tmpCnt;
        }
        if(maxParticle < cnt)
        {
            maxParticle = cnt;
        }
    }

    public void LateUpdate()
    {
        // Called from SkillStatisticalScript.LateUpdate, once per frame.
        RecordParticleCoun();
    }
}

public class SkillStatisticalScript : MonoBehaviour
{

    /// <summary>
    /// Twenty label slots; LateUpdate fills the first seven and OnGUI skips empty ones.
    /// </summary>
    private string[] m_Label = new string[20];

    private GUIStyle style = new GUIStyle();


    void Start()
    {
    }

    void LateUpdate()
    {
        StatisticalManager.Instance.LateUpdate();
        m_Label[0] = string.Format("Max Batches:{0}", StatisticalManager.Instance.MaxBatches);
        // Shown in thousands with one decimal; for example, 12345 tris display as 12.3k.
        m_Label[1] = string.Format("Max Tris:{0:0.0}k", StatisticalManager.Instance.MaxTris * 0.001);
        m_Label[2] = string.Format("Max SetPassCalls:{0}", StatisticalManager.Instance.MaxSetPassCalls);
        m_Label[3] = string.Format("Max ParticleSystem:{0}", StatisticalManager.Instance.MaxParticleSystem);
        m_Label[4] = string.Format("Max Particle:{0}", StatisticalManager.Instance.MaxParticle);
        m_Label[5] = string.Format("Max Overdraw:{0}", OverdrawMonitor.Instance.MaxOverdraw.ToString("0.000"));
        m_Label[6] = string.Format("Average Overdraw:{0}",
            OverdrawMonitor.Instance.AccumulatedAverageOverdraw.ToString("0.000"));
    }

    void OnGUI()
    {
        // Labels are drawn in a fixed 300 by 300 area at the top left.
        GUILayout.BeginArea(new Rect(10f, 10f, 300f, 300f));
        style.richText = true;
        style.fontStyle = FontStyle.Bold;
        for (int i = 0; i < m_Label.Length; i++)
        {
            if (!string.IsNullOrEmpty(m_Label[i]))
            {
                GUILayout.Label(m_Label[i], style);
            }
        }
        
        GUILayout.EndArea();
    }
}
