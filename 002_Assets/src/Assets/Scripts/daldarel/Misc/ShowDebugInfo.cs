/*
 * Keeps five debug text lines (frame rate with battery and war id, memory figures, scene-entry
 * time, data server, app memory) and draws them bottom-left in OnGUI while the static
 * showDebugInfo flag is on. ShowDebug starts a coroutine that rebuilds the lines every
 * updateInterval seconds until the flag is cleared. Start destroys the component at once. The
 * memory figures live in static fields shared across instances.
 */
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;

namespace daldarel.Misc
{
    public class ShowDebugInfo : MonoBehaviour
    {
        public float updateInterval = 1.0f;
        float accum = 0.0f;
        int frames = 0;
        float timeleft = 0.0f;
        public string[] contents = new string[5] { "", "", "", "", "" };
        private float curFPS = 0.0f;
        private float allocSpeed = 0.0f;
        private float allocTime = 0.0f;
        private float sumAlloc = 0.0f;
        bool refresh = true;
        public static bool showDebugInfo = false;

        public static long maxMemUsed = 0;
        public static long memInUsed = 0;
        public static long memTotal = 0;
        public static bool appMemIsLow = false;
        public static long appMemAvailable = 0;
        public static long appMemUsed = 0;
        public static long appMemTotal = 0;
        public static long appMemThreshold = 0;
        public static long memThreshold = 0;

        public static int warId = 0;

        /// <summary>
        /// Expects four numbers and one word separated by pipes; groups 1 to 5 go to available,
        /// used, total, low flag and threshold.
        /// </summary>
        static Regex memoryInfoPattern = new Regex(@"(\d+)\|(\d+)\|(\d+)\|(\w+)\|(\d+)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Rows sit 20 pixels apart and are computed from Screen.height when the class is first
        /// initialized, so a later resolution change does not move them.
        /// </summary>
        static Rect[] rects = new Rect[5] { new Rect(20, Screen.height - 100, 200, 30), new Rect(20, Screen.height - 80, 200, 30), new Rect(20, Screen.height - 60, 200, 30), new Rect(20, Screen.height - 40, 200, 30), new Rect(20, Screen.height - 20, 200, 30) };
        void Start() {
            GameObject.Destroy(this);
        }

        public static ShowDebugInfo inst = null;
        public void ShowDebug(bool show)
        {
            showDebugInfo = show;
            if (show)
            {
                StartCoroutine(UpdateInfo());
            }
        }

        IEnumerator UpdateInfo()
        {
            while (true)
            {
                // Waits first, so the lines keep their old text until one interval has passed.
                yield return new WaitForSeconds(updateInterval);
                if (!showDebugInfo)
                {
                    break;
                }
                // Instant rate from the last frame's delta: a 0.02 s frame reads as 50.
                curFPS = 1.0f / Time.deltaTime;
                string str = "";
                if (memoryInfoPattern.IsMatch(str))
                {
                    Match m = memoryInfoPattern.Match(str);
                    if (m.Groups.Count > 1)
                    {
                        // A failed parse writes zero or false into the field.
                        long.TryParse(m.Groups[1].Value, out appMemAvailable);
                        long.TryParse(m.Groups[2].Value, out appMemUsed);
                        long.TryParse(m.Groups[3].Value, out appMemTotal);
                        bool.TryParse(m.Groups[4].Value, out appMemIsLow);
                        long.TryParse(m.Groups[5].Value, out appMemThreshold);
                    }
                }
                // The cast truncates the rate, so 59.9 shows as 59.
                contents[0] = ((int)curFPS).ToString() + " B:" + LuaUtils.GetBatteryLevel() + " War:" + warId;
                contents[1] = "Mem: " + memInUsed + " MaxMem: " + maxMemUsed;
                contents[2] = string.Format("Enter scene time: {0:F1} sec", enterSceneTime);
                contents[3] = string.Format("cli data src: {0}", DaldarelGlobal.GetTargetServer());
                contents[4] = string.Format("AppMemInfo-- Ava:{0} Use:{1} Low:{2} Total:{3} Thres:{4}", appMemAvailable, appMemUsed, appMemIsLow, appMemTotal, appMemThreshold);
            }
        }

        void Update()
        {
        }



        float lastTime = 0;
        float enterSceneTime = 0;
        /// <summary>
        /// Stores the value shown on the third line; it appears at the next refresh.
        /// </summary>
        public void SetEnterSceneTime(float time)
        {
            enterSceneTime = time;
        }
        GUIStyle labelStyle = null;
        void OnGUI()
        {
            if (showDebugInfo)
            {
                for (int i = 0; i < 5; i++)
                {
                    // The data-server line shows only when DaldarelGlobal.CheckForDataServer is
                    // set.
                    if (i == 3 && !DaldarelGlobal.CheckForDataServer)
                    {
						continue;
					}
                    GUI.Label(rects[i], contents[i], labelStyle);
                }
            }
        }
    }
}
