/*
 * Pulses one float material property in a loop while shown. ShowBaTi starts it through Show, and
 * Update advances curHitTime and wraps it to zero after needTime plus recoverTime. SetProperty
 * maps that time to a value between the start block's value and targetValue, and this repeats
 * until Reset calls Stop.
 */
using UnityEngine;

namespace daldarel {
    public class A2BaTiEffect : A2MaterialEffect
    {
        public string key = "_Soft";
        public float targetValue = -2f;
        public float needTime = 0.1f;
        public float recoverTime = 0.1f;
    
        float[] startValue = null;

        public bool changeColor = false;
        public string colorKey;
        public Color targetColor;

        /// <summary>
        /// emgr is assigned here, so Init must run before ShowBaTi reaches Show; the manager is
        /// taken from the same GameObject.
        /// </summary>
        public void Init(string key, float targetValue, float needTime, float recoverTime)
        {
            this.emgr = this.GetComponent<A2MaterialEffectMgr>();
            this.key = key;
            this.targetValue = targetValue;
            this.needTime = needTime;
            this.recoverTime = recoverTime;
           
        }

        public void SetColor(bool changeColor, string colorKey = null, float r = 0, float g = 0, float b = 0, float a = 0)
        {
            this.changeColor = changeColor;
            this.colorKey = colorKey;
            this.targetColor = new Color(r, g, b, a);
        }

        float curHitTime;
        bool show = false;
        public void ShowBaTi() {
            // Restarts the cycle only from 80% of needTime on; with needTime 0.1, calls before
            // 0.08 s leave the current rise running.
            if (curHitTime >= needTime * 0.8)
                this.curHitTime = 0;
            if (!show) {
                show = true;                
                Show();
            }
           
        }

        public void Reset()
        {
            if (show) {
                show = false;
                Stop();
            }            
        }

        void Update()
        {
            if (show) {
                curHitTime += Time.deltaTime;
                if (curHitTime >= (needTime + recoverTime))
                    curHitTime = 0;
            }
            
        }

        public override void SetProperty(MaterialPropertyBlock start, MaterialPropertyBlock block)
        {
            float x1 = start.GetFloat(key);
            // Rises over needTime, then falls back over recoverTime; with start value 0,
            // targetValue -2 and both times 0.1, t = 0.05 and t = 0.15 both give -1.
            if (curHitTime <= needTime)
            {
                block.SetFloat(key, x1 + (targetValue - x1) * (this.curHitTime / (float)this.needTime));
            }
            else
            {
                block.SetFloat(key, x1 + (targetValue - x1) * (1 - (this.curHitTime - needTime) / (float)this.recoverTime));
            }
            if (changeColor)
                block.SetColor(colorKey, this.targetColor);
        }
    }
}
