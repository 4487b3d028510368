/*
 * Plays a single hit flash on one float material property. ShowHit starts it from zero and
 * registers it through Show. SetProperty maps curHitTime to a rise over needTime, a hold at
 * targetValue for lastTime, and a fall over recoverTime. Update calls Stop by itself once all
 * three have elapsed, so Reset is only needed to cut a flash short.
 */
using UnityEngine;

namespace daldarel {
    public class A2HitEffect : A2MaterialEffect
    {
        public string key = "_Falloff_range";
        public float targetValue = -2f;
        public float needTime = 0.1f;
        public float recoverTime = 0.1f;
        public float lastTime = 0.1f;
    

        float[] startValue = null;

        public bool changeColor = false;
        public string colorKey;
        public Color targetColor;
        

        public void Init(string key, float targetValue, float needTime, float recoverTime, float lastTime)
        {
            this.emgr = this.GetComponent<A2MaterialEffectMgr>();
            this.key = key;
            this.targetValue = targetValue;
            this.needTime = needTime;
            this.recoverTime = recoverTime;
            this.lastTime = lastTime;
        }

        public void SetColor(bool changeColor, string colorKey = null, float r = 0, float g = 0, float b = 0, float a = 0)
        {
            this.changeColor = changeColor;
            this.colorKey = colorKey;
            this.targetColor = new Color(r, g, b, a);
        }

        float curHitTime;
        bool showHit = false;
        public void ShowHit() {
            // The first hit always starts from zero; a hit during a running flash restarts it only
            // once curHitTime has reached 80% of needTime.
            if (curHitTime >= needTime * 0.8 || !showHit) {
                this.curHitTime = 0;
            }
            if (!showHit) {
                showHit = true;
                Show();
            }
           
        }

        public void Reset()
        {
            if (showHit) {
                showHit = false;
                Stop();
            }            
        }

        void Update()
        {
            if (showHit) {
                curHitTime += Time.deltaTime;
                if (curHitTime >= (needTime + recoverTime + lastTime)) {
                    showHit = false;
                    Stop();                 
                }                   
            }
            
        }

        public override void SetProperty(MaterialPropertyBlock start, MaterialPropertyBlock block)
        {
            float x1 = start.GetFloat(key);
            if (changeColor)
                block.SetColor(colorKey, this.targetColor);
            // Rise and fall are clamped to 0..1, but the hold branch writes targetValue as is.
            // With start value 1, targetValue 0 and all three times 0.1: t = 0.05 gives 0.5, t
            // from 0.1 through 0.2 gives 0, and t = 0.25 gives 0.5 again.
            if (curHitTime < needTime)
            {
                float l = x1 + (targetValue - x1) * (this.curHitTime / (float)this.needTime);
                float f = Mathf.Clamp(l, 0, 1);
                block.SetFloat(key, f);
            }
            else if(curHitTime > needTime + lastTime)
            {
                float l = x1 + (targetValue - x1) * (1 - (this.curHitTime - needTime - lastTime) / (float)this.recoverTime);
                float f = Mathf.Clamp(l, 0, 1);
                block.SetFloat(key, f);
            }else {
                block.SetFloat(key, targetValue);
            }

            
        }
    }
}
