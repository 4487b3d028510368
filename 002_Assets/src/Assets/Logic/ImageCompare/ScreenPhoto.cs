/*
 * Captures screenshot sequences of particle effects, one prefab at a time, and then runs an
 * external Python script over the results. Start sets a fixed camera pose and calls GetNextPrefab,
 * which clones the next entry of selectionsGos at the origin, groups its particle systems by
 * settings and activates the clone after a delay. Update then runs TakePhoto each frame. A first
 * pass only fits the camera, a second captures the whole effect, and one more pass per group
 * captures it with that group hidden. DoNext and GetNextPsGroup chain these passes through
 * curPSIndex, curGroup, isTestCamDis and isStart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System;
using System.Security.Cryptography;
using System.Linq;

public class ScreenPhoto : MonoBehaviour
{
    /// <summary>
    /// Frames counted in the current pass; multiplied by distantTime it becomes the screenshot file
    /// name and is checked against parLife.
    /// </summary>
    public int count;

    /// <summary>
    /// Step between successive file names: with 0.2 the files are 0, 0.2, 0.4 and so on, one per
    /// rendered frame rather than per 0.2 seconds of real time.
    /// </summary>
    public float distantTime = 0.2f;

    /// <summary>
    /// Upper bound on count * distantTime for one pass; with the defaults count 25 gives 5 and is
    /// still captured, while count 26 gives 5.2 and ends the pass.
    /// </summary>
    public float parLife = 5;
    //生命周期总时间
    private List<KeyValuePair<string, List<ParticleSystem>>> pssGroups;

    /// <summary>
    /// Group whose renderers are hidden in the current pass; its key, hashed by GetMD5, names that
    /// pass's output folder.
    /// </summary>
    private KeyValuePair<string, List<ParticleSystem>> curGroup;

    /// <summary>
    /// Set only by DeleyCall once the clone is active; TakePhoto does nothing while it is false.
    /// </summary>
    public bool isStart;
    //默认第一帧是不截屏的，前面摄像机的偏移还没结束，多截了一次
    public GameObject testGameObject;
    /// <summary>
    /// Number of groups already taken into a pass; 0 means the full-effect pass, where nothing is
    /// hidden and the folder gets no suffix.
    /// </summary>
    public int curPSIndex;

    public int limitCount = 0;
    /// <summary>
    /// With an Animator on the clone a pass never ends because particles stopped; it runs until the
    /// parLife limit.
    /// </summary>
    public bool hadAnimator;
    /// <summary>
    /// False until the first frame of a pass, where TakePhoto uses it to restart count at 0.
    /// </summary>
    private bool curHadCapture;
    public bool isAllFinish;
    /// <summary>
    /// Running particle bounds for the camera-fit pass; reset to zero for each prefab, so the box
    /// always contains the origin where the clone sits.
    /// </summary>
    private Vector3 minPosition = Vector3.zero;
    private Vector3 maxPosition = Vector3.zero;
    /// <summary>
    /// Names of every prefab taken up, in order, including ones skipped for having no particle
    /// systems; CallPython passes them to the script.
    /// </summary>
    public static List<string> allPhotoGoName = new List<string>();

    private enum ParState
    {
        None = 0,
        Start = 1,
        Stop = 2,
    }

    private int camDisScale = 30; // 距离值  250000/ (实际高-screen高) = 250000/差值 = 距离增量 

    /// <summary>
    /// True during the first pass of each prefab, which only moves the camera and writes no images.
    /// </summary>
    private bool isTestCamDis = true;//测试摄像机距离

    /// <summary>
    /// Prefabs are processed in array order; curPrefabIndex starts at -1 so the first GetNextPrefab
    /// call selects index 0.
    /// </summary>
    public GameObject[] selectionsGos;
    public int curPrefabIndex = 0;
    private Camera mainCamera;
    void Start()
    {

        mainCamera = GetComponent<Camera>();
        mainCamera.transform.localPosition = new Vector3(-22, 21, 6.8f);
        mainCamera.transform.localEulerAngles = new Vector3(40, 107, 0);

        allPhotoGoName = new List<string>();
        curPrefabIndex = -1;
        isAllFinish = false;

        // The pose is recorded after being set so GetNextPrefab can restore it for every prefab.
        camOldPos = transform.position;
        camOldRo = transform.rotation;
        GetNextPrefab();

    }

    private void OnApplicationQuit()
    {
     
    }


    /// <summary>
    /// Moves to the next pass and reports whether one remains. The first call after a new prefab
    /// only ends the camera-fit pass, leaving curPSIndex at 0 so the next pass shows the whole
    /// effect. Later calls show the group hidden last time, hide the next group and step curPSIndex
    /// past it. With two groups the order is fit, full, group 0 hidden, group 1 hidden, then false
    /// with the clone deactivated.
    /// </summary>
    private bool GetNextPsGroup()
    {
        if (isTestCamDis)
        {
            curHadCapture = false;
            isTestCamDis = false;
            return true;
        }
        if (curPSIndex != 0)
        {
            // Restoring the previous group keeps exactly one group hidden per pass.
            foreach (var item in curGroup.Value)
            {
                item.GetComponent<Renderer>().enabled = true;
            }
        }

        if (curPSIndex >= pssGroups.Count)
        {
            testGameObject.SetActive(false);
            return false;
        }

        var curGroup1 = pssGroups[curPSIndex];
        curGroup = curGroup1;

        foreach (var item in curGroup.Value)
        {
            item.GetComponent<Renderer>().enabled = false;
        }

        curPSIndex++;
        curHadCapture = false;
        return true;
    }

    private void OnEnable()
    {

    }

    /// <summary>
    /// Puts a comma before each name, so the names a and b give ",a,b".
    /// </summary>
    private static string GetAllGoName()
    {
        string allGoName = "";
        foreach (var item in allPhotoGoName)
        {
            allGoName += "," + item;
        }

        return allGoName;
    }

    /// <summary>
    /// Grows the ref bounds by each live particle's position plus and minus half its start size,
    /// then lets IsInCameraView move the camera if either corner is off screen. A system with no
    /// live particles changes nothing. The bounds are not reset within a pass, so they accumulate
    /// over all systems and frames of the camera-fit pass.
    /// </summary>
    public void SetParticleSystemBounds(ParticleSystem particleSystem, ref Vector3 minPosition, ref Vector3 maxPosition)
    {
        ParticleSystem.Particle[] particles = new ParticleSystem.Particle[particleSystem.particleCount];
        particleSystem.GetParticles(particles);

        if (particles.Length == 0)
        {
            return;
        }

        // 遍历粒子数组，获取最小和最大的位置坐标
        for (int i = 0; i < particles.Length; i++)
        {
            float size = particles[i].startSize;
            Vector3 particleSize = new Vector3(size, size, size) / 2f;
            minPosition = Vector3.Min(minPosition, particles[i].position - particleSize);
            maxPosition = Vector3.Max(maxPosition, particles[i].position + particleSize);
        }

        IsInCameraView(minPosition);
        IsInCameraView(maxPosition);
    }

    /// <summary>
    /// Moves the camera along its own view direction when pos is off screen or behind it. The new
    /// distance from the clone is the current distance plus the vertical overshoot in pixels
    /// divided by camDisScale, clamped to 31..45. Example: distance 35, screen height 1080 and a
    /// point at y 1230 give 150 / 30 = 5, so the distance becomes 40. A point that is off screen
    /// only sideways has y below the screen height, so the distance shrinks, at most to 31.
    /// </summary>
    public void IsInCameraView(Vector3 pos)
    {
        Vector3 viewportPos = mainCamera.WorldToViewportPoint(pos);

        bool inCameraRange = viewportPos.x >= 0 && viewportPos.x <= 1 && viewportPos.y >= 0 && viewportPos.y <= 1 && viewportPos.z > 0;
        if (!inCameraRange)
        {
            Vector3 screenPos = mainCamera.WorldToScreenPoint(pos);
            Vector3 prePos = testGameObject.transform.position;
            Vector3 curPos = transform.position;

            Vector3 distantVec = curPos - prePos;
            float mag = distantVec.magnitude;

            float dif = (screenPos.y - Screen.height) / camDisScale; //越远 y贼小 , 超过的部分的高度

            float newDis = mag + dif;//计算偏移距离
            if (newDis < 31) newDis = 31;
            newDis = Math.Min(newDis, 45); //不能超过最大值
          
            // Placing the camera from the clone's position keeps its aim, so only the distance
            // changes; the call for the max corner sees the move made for the min corner.
            transform.position = prePos - transform.forward * newDis;
        }
    }

    /// <summary>
    /// Returns the MD5 of the UTF-8 bytes as 32 lowercase hex characters, a short folder name that
    /// is the same for the same group key in every run.
    /// </summary>
    public static string GetMD5(string str)
    {
        MD5 md5 = MD5.Create();
        byte[] bytes = Encoding.UTF8.GetBytes(str);
        byte[] hash = md5.ComputeHash(bytes);

        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
            sb.Append(hash[i].ToString("x2"));
        }

        return sb.ToString();
    }

    /// <summary>
    /// Takes the systems under go, inactive ones included, whose renderer is enabled, and groups
    /// them by the text from CalcParticleSystemHash so systems with equal settings are hidden
    /// together. Sorting by key keeps passes and folders in the same order each run; no enabled
    /// renderer gives an empty list.
    /// </summary>
    public static List<KeyValuePair<string, List<ParticleSystem>>> GroupParticleSystem(GameObject go)
    {
        Dictionary<string, List<ParticleSystem>> pssGroup = new Dictionary<string, List<ParticleSystem>>();
        ParticleSystem[] pss = go.GetComponentsInChildren<ParticleSystem>(true);
        List<ParticleSystem> lst = new List<ParticleSystem>();
        foreach (var ps in pss)
        {
            if (ps.GetComponent<Renderer>().enabled) //只抓一部分
                lst.Add(ps);
        }

        // Iterating a copy lets lst be reused below as each group's list without touching the loop
        // source.
        foreach (var ps in lst.ToArray())
        {
            string md5 = CalcParticleSystemHash(ps);
            if (!pssGroup.TryGetValue(md5, out lst))
            {
                lst = new List<ParticleSystem>();
                pssGroup[md5] = lst;
            }
            lst.Add(ps);
        }


        //为了测试方便，使用有序列表
        var list = pssGroup.ToList();
        list.Sort((x, y) => { return x.Key.CompareTo(y.Key); });
        return list;
    }

    /// <summary>
    /// Builds a text description of main, emission, shape, color over lifetime, size over lifetime
    /// and renderer settings. Most floats are rounded to two decimals, so systems that differ only
    /// beyond that share a key. Only the constant part of startDelay, startLifetime and the size
    /// curves is read.
    /// </summary>
    public static string CalcParticleSystemHash(ParticleSystem ps)
    {
        var builder = new StringBuilder();
        var mainModule = ps.main;
        builder.AppendFormat("main duration:{0}\n", mainModule.duration.ToString("F2"));
        builder.AppendFormat("main startDelay:{0}\n", mainModule.startDelay.constant.ToString("F2"));
        builder.AppendFormat("main startLefeTime:{0}\n", mainModule.startLifetime.constant.ToString());
        builder.AppendFormat("main startColor:(r:{0} g:{1} b:{2} a:{3})\n", mainModule.startColor.color.r.ToString("F2"), mainModule.startColor.color.g.ToString("F2"), mainModule.startColor.color.b.ToString("F2"), mainModule.startColor.color.a.ToString("F2"));

        var emissionModule = ps.emission;
        builder.AppendFormat("emission enabled:{0}\n", emissionModule.enabled);

        var shapeModule = ps.shape;
        builder.AppendFormat("shape enabled:{0}\n", shapeModule.enabled);
        builder.AppendFormat("shape shape:{0}\n", shapeModule.shapeType);
        builder.AppendFormat("shape angle:{0}\n", shapeModule.angle.ToString("F2"));
        builder.AppendFormat("shape radius:{0}\n", shapeModule.radius.ToString("F2"));
        builder.AppendFormat("shape radiusThickness:{0}\n", shapeModule.radiusThickness.ToString("F2"));
        builder.AppendFormat("shape arc:{0}\n", shapeModule.arc.ToString("F2"));
        builder.AppendFormat("shape arc mode:{0}\n", shapeModule.arcMode);
        builder.AppendFormat("shape arc spread:{0}\n", shapeModule.arcSpread.ToString("F2"));
        builder.AppendFormat("shape length:{0}\n", shapeModule.length.ToString("F2"));
        builder.AppendFormat("shape position(x:{0} y:{1} z:{2})\n", shapeModule.position.x.ToString("F2"), shapeModule.position.y.ToString("F2"), shapeModule.position.z.ToString("F2"));
        builder.AppendFormat("shape scale(x:{0} y:{1} z:{2})\n", shapeModule.scale.x.ToString("F2"), shapeModule.scale.y.ToString("F2"), shapeModule.scale.z.ToString("F2"));

        var colorOverLifetimeModule = ps.colorOverLifetime;
        builder.AppendFormat("colorOverLifetime enabled:{0}\n", colorOverLifetimeModule.enabled);
        builder.AppendFormat("colorOverLifetime color:{0}\n", colorOverLifetimeModule.color.mode);
        // In Color mode one color describes the module; otherwise the gradient's alpha and color
        // keys, each with its time, are listed.
        if (colorOverLifetimeModule.color.mode == ParticleSystemGradientMode.Color)
        {
            builder.AppendFormat("colorOverLifetime color:(r:{0} g:{1} b:{2} a:{3})\n", colorOverLifetimeModule.color.color.r.ToString("F2"), colorOverLifetimeModule.color.color.g.ToString("F2"), colorOverLifetimeModule.color.color.b.ToString("F2"), colorOverLifetimeModule.color.color.a.ToString("F2"));
        }
        else
        {
            var values = new List<string>();
            foreach (var key in colorOverLifetimeModule.color.gradient.alphaKeys)
            {
                values.Add(key.alpha.ToString("F2") + " " + key.time.ToString("F2"));
            }

            builder.AppendFormat("colorOverLifetime alpha keys:" + string.Join(",", values.ToArray()));
            values.Clear();
            foreach (var key in colorOverLifetimeModule.color.gradient.colorKeys)
            {
                values.Add(key.color.r.ToString("F2") + " " + key.color.g.ToString("F2") + " " + key.color.b.ToString("F2") + " " + key.color.a.ToString("F2") + " " + key.time.ToString("F2"));
            }

            builder.AppendFormat("colorOverLifetime color keys:" + string.Join(",", values.ToArray()));
        }

        var sizeOverLifetime = ps.sizeOverLifetime;
        builder.AppendFormat("sizeOverLifetime enabled:{0}\n", sizeOverLifetime.enabled);

        builder.AppendFormat("sizeOverLifetime sizeMultiplier:{0}\n", sizeOverLifetime.sizeMultiplier);
        builder.AppendFormat("sizeOverLifetime constant:(x:{0} y:{1} z:{2})\n", sizeOverLifetime.x.constant.ToString("F2"), sizeOverLifetime.y.constant.ToString("F2"), sizeOverLifetime.z.constant.ToString("F2"));

        var psr = ps.GetComponent<ParticleSystemRenderer>();
        builder.AppendFormat("renderer enabled:{0}\n", psr.enabled);
        // Material and mesh are identified by name only, and only when the renderer is enabled.
        if (psr.enabled)
        {
            if (psr.sharedMaterial)
            {
                builder.AppendFormat("renderer material:{0}\n", psr.sharedMaterial.name);
            }

            builder.AppendFormat("renderer maxParticleSize:{0}\n", psr.maxParticleSize);
            builder.AppendFormat("renderer renderMode:{0}\n", psr.renderMode);
            if (psr.mesh != null)
            {
                builder.AppendFormat("renderer mesh:{0}\n", psr.mesh.name);
            }
        }

        return builder.ToString();
    }

    /// <summary>
    /// True once curPrefabIndex has passed the last entry; a null or empty selectionsGos gives
    /// false.
    /// </summary>
    private bool CheckIsFinish()
    {
        if (selectionsGos != null && selectionsGos.Length > 0)
        {
            if (curPrefabIndex >= selectionsGos.Length)
            {
                return true;
            }
        }

        return false;

    }

    /// <summary>
    /// On finish it requests quit and runs CallPython; otherwise it restores the camera, clears the
    /// prefab's old output, clones it at the origin and schedules activation in 5 seconds.
    /// </summary>
    private void GetNextPrefab()
    {

        curPrefabIndex++;
        if (CheckIsFinish())
        {
            UnityEngine.Application.Quit();
            isAllFinish = true;
            isStart = false;
            Debug.LogError("全部结束");
            CallPython();
            return;
        }

        isTestCamDis = true;
        count = 0;
  
        transform.position = camOldPos;
        transform.rotation = camOldRo;
        Debug.Log("selectionsGo.Count " + selectionsGos.Length + "  curPrefabIndex:" + curPrefabIndex);
        testGameObject = selectionsGos[curPrefabIndex];
        allPhotoGoName.Add(testGameObject.name);

        // The project folder is dataPath with Assets removed; deleting this prefab's folder keeps
        // images from earlier runs out of the new set.
        string deletePath = UnityEngine.Application.dataPath.Replace("Assets", "") + "ImageCompare/resources/" + testGameObject.name;
        if (Directory.Exists(deletePath))
        {
            Directory.Delete(deletePath, true);
        }

        minPosition = Vector3.zero;
        maxPosition = Vector3.zero;
    
        var curName = testGameObject.name;
        // The clone gets the prefab's name back because the name drives output folders and the
        // name list.
        testGameObject = GameObject.Instantiate(testGameObject);

        testGameObject.transform.position = Vector3.zero;
        testGameObject.transform.rotation = Quaternion.identity;
        testGameObject.name = curName;

        mainCamera.transform.localPosition = new Vector3(-22, 21, 6.8f);
        mainCamera.transform.localEulerAngles = new Vector3(40, 107, 0);

        Debug.LogError("读取下一个物体：" + testGameObject.name);
        // Kept inactive until DeleyCall so the effect starts only after the wait.
        testGameObject.SetActive(false);

        var pss = testGameObject.GetComponentsInChildren<ParticleSystem>(true);
        foreach (var item in pss)
        {
            // Without automatic seeds each system reuses its fixed seed, so every pass replays the
            // same particles and images from different passes line up frame by frame.
            item.useAutoRandomSeed = false;
        }
        pssGroups = GroupParticleSystem(testGameObject);

        // A prefab without grouped systems is skipped by recursing; its name stays in
        // allPhotoGoName and its inactive clone stays in the scene.
        if (pssGroups.Count == 0)
        {
            Debug.LogError(testGameObject.name + "没有粒子系统");

            GetNextPrefab();
            return;
        }

        var animator = testGameObject.GetComponentInChildren<Animator>();
        hadAnimator = animator != null;

        testGameObject.transform.localPosition = Vector3.zero;
        testGameObject.transform.localRotation = Quaternion.identity;
        isStart = false;
        curPSIndex = 0;
        curHadCapture = false;

        StartCoroutine(DeleyCall(5));
    }

    private void Update()
    {
        TakePhoto();
    }

    private void EditorUpdate()
    {
        if (isAllFinish) return;
        limitCount++;
        if (limitCount < 1)
        {
            return;
        }

        limitCount = 0;
    }

    /// <summary>
    /// Waits, then activates the clone and sets isStart so capture begins on the next Update; used
    /// with 5 seconds for a new prefab and 0.5 seconds between passes.
    /// </summary>
    IEnumerator DeleyCall(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        testGameObject.SetActive(true);
        isStart = true;
    }

    /// <summary>
    /// Builds the dotted hierarchy path from the root down to go, such as Root.Child.go; a null go
    /// gives an empty name.
    /// </summary>
    private string GetCompletePath(GameObject go)
    {
        var name = "";
        if (go != null)
        {
            var t = go.transform;
            name = go.name;
            while (t.parent)
            {
                name = t.parent.name + "." + name;
                t = t.parent;
            }
        }

        return name;
    }
    private Vector3 camOldPos;
    private Quaternion camOldRo;
    /// <summary>
    /// In the camera-fit pass it only measures every grouped system and moves the camera. Otherwise
    /// it writes one screenshot to resources/prefab/folder/, where folder is the prefab name for
    /// the full pass and the prefab name plus the group key's MD5 for a hidden-group pass.
    /// </summary>
    private void DoTakePhoto()
    {
        if (isTestCamDis)
        {
            foreach (var keyPairs in pssGroups)
            {
                foreach (var item in keyPairs.Value)
                {
                    SetParticleSystemBounds(item, ref minPosition, ref maxPosition);
                }
            }
            return;
        }

        string name = testGameObject.name;
        if (curPSIndex != 0)
        {
            name += "." + GetMD5(curGroup.Key);
        }

        var path = UnityEngine.Application.dataPath.Replace("Assets", "") + "ImageCompare/resources/" + testGameObject.name;
        if (!Directory.Exists(path))
            Directory.CreateDirectory(path);

        if (!Directory.Exists(path + "/" + name))
            Directory.CreateDirectory(path + "/" + name);

        path = path + "/" + name;

        // count 3 with distantTime 0.2 is written as 0.6.png.
        ScreenCapture.CaptureScreenshot(path + "/" + (count * distantTime).ToString() + ".png");
    }

    /// <summary>
    /// Runs ImageCompare/Python311/python.exe on scripts/test_image.py with the algorithm list and
    /// all names in one quoted --allname argument, and blocks the calling thread until the script
    /// exits.
    /// </summary>
    public static void CallPython()
    {

        var allname = GetAllGoName();
        Debug.Log("allname:" + allname);

        var exepath = UnityEngine.Application.dataPath.Replace("Assets", "") + "ImageCompare";
        System.Diagnostics.Process process = new System.Diagnostics.Process();

        process.StartInfo.FileName = exepath + "/Python311/python.exe";
        // Backslashes before a quote are doubled and the quote gets its own backslash, so a"b
        // becomes a\"b inside the quoted argument.
        var safeAllName = Regex.Replace(allname, @"(\\*)""", @"$1$1\""");
        // Trailing backslashes are doubled so they do not escape the closing quote added below; a\
        // becomes a\\.
        safeAllName = Regex.Replace(safeAllName, @"(\\+)$", "$1$1");
        var arguments = "test_image.py --algorithm=1,2,3,4 --allname=\"";
        arguments += safeAllName;
        arguments += "\"";
        process.StartInfo.Arguments = arguments;
        process.StartInfo.WorkingDirectory = exepath + "/scripts";
        process.StartInfo.UseShellExecute = true;
        process.Start();
        process.WaitForExit();

        Debug.Log("调用python结束 " + allname);

    }
    /// <summary>
    /// A pass lasts while any grouped system is playing, or always with an Animator; each such
    /// frame captures one image until count * distantTime exceeds parLife, and when nothing plays
    /// DoNext runs at once.
    /// </summary>
    private void TakePhoto()
    {
        if (!isStart)
        {
            return;
        }

        bool finish = true;
        if (hadAnimator)
        {
            finish = false;
        }
        else
        {
            foreach (var keyPairs in pssGroups)
            {
                foreach (var item in keyPairs.Value)
                {
                    if (item.isPlaying)
                    {
                        finish = false;
                        break;
                    }
                }
            }
        }

        if (!finish)
        {
            count++;
            // On the first frame of a pass count goes back to 0, so images always start at 0.png.
            if (!curHadCapture)
            {
                count = 0;
            }
            curHadCapture = true;
            if (count * distantTime > parLife)
            {
                DoNext();
                return;
            }

            DoTakePhoto();
            return;
        }
    
        DoNext();
    }

    /// <summary>
    /// Deactivates the clone, then restarts it after 0.5 seconds for the next pass, or moves to the
    /// next prefab when GetNextPsGroup has none left.
    /// </summary>
    private void DoNext()
    {
        testGameObject.SetActive(false);
        if (GetNextPsGroup())
        {
            isStart = false;
            StartCoroutine(DeleyCall(0.5f));

            return;
        }

        GetNextPrefab();
    }
}
