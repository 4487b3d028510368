using System.Collections;
using System.Collections.Generic;
using daldarel.res;
using UnityEngine;


namespace daldarel.Misc
{
    /// <summary>
    /// 播放随机动画
    /// </summary>
    public class RandomAnimClip : MonoBehaviour
    {
        //动画名
        public string[] randomClipName;
        //动画权重
        public int[] randomClipWeight;
        public float randomCrossTime = 0.1f;
        //IEnumerator
        private IEnumerator randomOp;
        //动画组件
        private Animation animCmp;
        //摄像机
        public Camera cam;
        //碰撞体
        private Collider clickCollider;
        //点击动画名
        public int[] clickClipWeight;
        public string[] clickClipName;
        public float clickCrossTime = 0.1f;
        private string curClickName;
        //摄像机摇一摇
        public CameraAccelerate accelerate;
        public int[] shakeClipWeight;
        public string[] shakeClipName;
        public float shakeCrossTime = 0.1f;
        //当前动画名
        private string curShakeName;
        //取消互动动画
        private HashSet<string> invalidLinkAnim = new HashSet<string>();

        //交互动画
        public RandomAnimClip interact;
        //记录互动动画名
        private string linkAnimName;
        private float linkCrossTime;

        // 默认动画
        public string defaultAnimName;

        // 取消交互 动画名
        public string[] invalidLinkAnimName;

        // 音源
        private AudioSource audioSource;

        // 有相关语音的动画名
        public string[] needAudioAnimName;

        // 动画语音
        public string[] animAudio;

        // 动画语音
        Hashtable animNameToAudio = new Hashtable();

        /// <summary>
        /// Without an Animation component the script disables itself before anything else runs, so
        /// every later method can assume animCmp is set.
        /// </summary>
        void Awake()
        {
            animCmp = GetComponent<Animation>();
            if (animCmp == null)
            {
                this.enabled = false;
                return;
            }
            // checkData reads animCmp, so these calls must follow the null check.
            randomClipWeight = checkData(randomClipName, randomClipWeight);
            clickClipWeight = checkData(clickClipName, clickClipWeight);
            shakeClipWeight = checkData(shakeClipName, shakeClipWeight);

            foreach (var item in invalidLinkAnimName)
            {
                invalidLinkAnim.Add(item);
            }

            //点击监听
            linkAnimName = null;
            clickCollider = GetComponent<Collider>();
            audioSource = GetComponent<AudioSource>();

            //摇一摇监听
            if (accelerate != null)
            {
                // Shake events from the accelerate component restart playback through onShake.
                accelerate.shakeEvent += onShake;
            }

            // animName 转 audio
            int animAudioCount = needAudioAnimName.Length;
            // The audio map is built only when both arrays have the same non-zero length; a
            // repeated name in needAudioAnimName makes Hashtable.Add throw.
            if (animAudioCount > 0 && animAudioCount == animAudio.Length)
            {
                for (int i = 0; i < animAudioCount; i++)
                {
                    var animName = needAudioAnimName[i];
                    var animAudioName = animAudio[i];
                    animNameToAudio.Add(animName, animAudioName);
                }
            }

            //开始播动画
            randomOp = RandomClip();
            StartCoroutine(randomOp);
        }

        /// <summary>
        /// Stops the running coroutine and clears pending names.
        /// </summary>
        void OnDestroy()
        {
            resetClipName();
        }

        /// <summary>
        /// Each pass plays any pending link, click and shake clip in that order, waiting each
        /// clip's length and then clearing its name, and then plays one random or default clip.
        /// Triggers stop this coroutine and start a new one, so a pending clip plays first.
        /// </summary>
        protected IEnumerator RandomClip()
        {
            while (true)
            {
                if (linkAnimName != null)
                {
                    // Link clips are played with forwarding off, so a clip received from the
                    // partner is not sent back to it.
                    var linkTime = playAnim(linkAnimName, linkCrossTime, false);
                    yield return new WaitForSeconds(linkTime);
                    linkAnimName = null;
                }

                if (curClickName != null)
                {
                    var t = playAnim(curClickName, clickCrossTime);
                    yield return new WaitForSeconds(t);
                    curClickName = null;
                }
                if (curShakeName != null)
                {
                    var t = playAnim(curShakeName, shakeCrossTime);
                    yield return new WaitForSeconds(t);
                    curShakeName = null;
                }
                if (randomClipName != null && randomClipName.Length > 0)
                {
                    // The currently assigned clip is the fallback when no weighted entry is
                    // chosen.
                    var curTime = playAnim(getRandomClipName(randomClipName, randomClipWeight, animCmp.clip.name), randomCrossTime);
                    yield return new WaitForSeconds(curTime);
                }
                else
                {
                    // If defaultAnimName is not a clip, playAnim logs and returns 1, so the loop
                    // retries every second.
                    var curTime = playAnim(defaultAnimName, randomCrossTime);
                    yield return new WaitForSeconds(curTime);
                }
            }
        }

        void Update()
        {
            // Clicks are ignored while a click clip is pending; a mouse-button release or any
            // touch starting counts as a click.
            if (clickCollider != null && cam != null && curClickName == null && clickClipName.Length > 0)
            {
                bool isClick = Input.GetMouseButtonUp(0);

                for (int i = 0; i < Input.touchCount; ++i)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        isClick = true;
                    }
                }
                if (isClick)
                {
                    Ray ray = cam.ScreenPointToRay(Input.mousePosition);
                    RaycastHit hitInfo;
                    if (clickCollider.Raycast(ray, out hitInfo, float.PositiveInfinity))
                    {
                        // Stopping the old coroutine before starting a new one keeps a single
                        // playback loop running.
                        resetClipName();
                        curClickName = getRandomClipName(clickClipName, clickClipWeight, animCmp.clip.name);
                        randomOp = RandomClip();
                        StartCoroutine(randomOp);
                    }
                }
            }

        }

        /// <summary>
        /// 检查是否数据合规
        /// </summary>
        /// <returns>The data.</returns>
        /// <param name="clipName">Clip name.</param>
        /// <param name="clipWeight">Clip weight.</param>
        private int[] checkData(string[] clipName, int[] clipWeight)
        {
            // Nulls out names missing from the Animation so selection skips them, replaces a
            // weight array shorter than the names with zeros, then makes weights cumulative. A
            // first weight of 0 becomes 5, and any weight below its predecessor becomes
            // predecessor + 5; [0, 3, 2] becomes [5, 10, 15].
            if (clipName == null || clipWeight == null)
            {
                return clipWeight;
            }
            int i = 0;
            foreach (string str in clipName)
            {
                //为了动画名容灾
                if (animCmp[str] == null)
                {
                    clipName[i] = null;
                }
                i++;
            }

            if (clipWeight.Length < clipName.Length)
            {
                clipWeight = new int[clipName.Length];
            }

            for (int j = 0; j < clipName.Length; j++)
            {
                if ((j == 0 && clipWeight[j] == 0) || (j > 0 && clipWeight[j] < clipWeight[j - 1]))
                {
                    if (j == 0)
                    {
                        clipWeight[j] = 5;
                    }
                    else
                    {
                        clipWeight[j] = clipWeight[j - 1] + 5;
                    }
                }

            }
            return clipWeight;

        }

        /// <summary>
        /// 计算需要播放的动画
        /// </summary>
        /// <returns>The random clip name.</returns>
        /// <param name="clipName">Clip name.</param>
        /// <param name="clipWeight">Clip weight.</param>
        private string getRandomClipName(string[] clipName, int[] clipWeight, string defaultName)
        {
            // Draws an integer from 0 up to but excluding the last weight and returns the first
            // non-null name whose weight is at least the draw. With [5, 10, 15], draws 0–5 pick
            // entry 0, 6–10 entry 1 and 11–14 entry 2; a nulled name passes its share to the next
            // entry.
            if (clipWeight == null || clipWeight.Length == 0)
            {
                return defaultName;
            }
            int rand = UnityEngine.Random.Range(0, clipWeight[clipWeight.Length - 1]);
            for (int i = 0; i < clipWeight.Length; i++)
            {
                //为了动画名容灾
                string name = clipName[i];
                if (rand <= clipWeight[i] && name != null)
                {
                    return name;
                }
            }
            return defaultName;

        }

        /// <summary>
        /// 重置动画名
        /// </summary>
        private void resetClipName()
        {
            // Clears every pending trigger and stops the playback coroutine; callers start a fresh
            // one afterwards.
            curClickName = null;
            curShakeName = null;
            linkAnimName = null;
            if (randomOp != null)
            {
                StopCoroutine(randomOp);
            }
            randomOp = null;
        }

        /// <summary>
        /// 摇一摇回调
        /// </summary>
        private void onShake()
        {
            //如果有值则表示正在执行摇一摇
            if (curShakeName != null)
            {
                // curShakeName is cleared only after its clip finishes, so shakes during it are
                // ignored.
                return;
            }
            if (shakeClipName == null || shakeClipName.Length == 0)
            {
                return;
            }
            // Same restart sequence as a click, with the chosen name queued as the shake clip.
            resetClipName();
            curShakeName = getRandomClipName(shakeClipName, shakeClipWeight, animCmp.clip.name);
            randomOp = RandomClip();
            StartCoroutine(randomOp);
        }

        /// <summary>
        /// 播放动画
        /// </summary>
        /// <param name="animName">Anim name.</param>
        /// <param name="crossTime">Cross time.</param>
        private float playAnim(string animName, float crossTime, bool checkTeract = true)
        {
            // Cross-fades the clip, forwards it to the partner when allowed, and plays its mapped
            // sound or stops the audio source. It returns the clip's length for the caller to
            // wait, or 1 second when the clip is missing.
            if (animCmp[animName])
            {
                animCmp.CrossFade(animName, crossTime);
                if (checkTeract && interact != null)
                {
                    interact.OnTriggerAnim(animName, crossTime);
                }

                if (animNameToAudio.Contains(animName))
                {
                    var audioName = (string)animNameToAudio[animName];
                    AudioMgr.PlayOneShot(audioSource, audioName);
                }
                else if (audioSource != null)
                {
                    audioSource.Stop();
                }

                return animCmp[animName].length;
            }
            else
            {
                Debug.Log(string.Format("[RandomAnimClip][playAnim] clip not found: {0} {1}", animName, gameObject.name));
                return 1f;
            }
        }

        //Callback
        public void OnTriggerAnim(string animName, float crossTime)
        {
            // Names listed in invalidLinkAnimName are ignored; any other name from the partner
            // interrupts current playback and is played next.
            if (invalidLinkAnim.Contains(animName) || animCmp == null)
            {
                return;
            }
            resetClipName();
            linkAnimName = animName;
            linkCrossTime = crossTime;
            randomOp = RandomClip();
            StartCoroutine(randomOp);
        }
    }
}
