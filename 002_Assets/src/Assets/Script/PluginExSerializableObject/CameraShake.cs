/*
 * Static Shake calls queue independent ShakeState entries on the component stored in instance.
 * Each LateUpdate advances every entry by elapsed time multiplied by its speed, sums the
 * interpolated offsets of all entries, and applies that sum to each camera in the cameras list.
 * The offset applied to each camera is recorded in applied, so Undo can remove it on the next
 * frame or in Restore. When the last state finishes, LateUpdate calls Restore once and the record
 * is emptied. Shake returns without effect while no instance exists, so Awake must have run first.
 */
using UnityEngine;
using System.Collections.Generic;

namespace daldarel
{
    // 镜头震动：震动登记过的相机（CameraShakePlugin），每次震动在随机方向间来回，逐次衰减，结束后还原。
    // 偏移叠加在相机当前的位置上：每帧先撤掉上一帧的偏移（若相机没被别人移动过），再加上新的。
    public class CameraShake : MonoBehaviour
    {
        /// <summary>
        /// Awake sets this, so the most recent one wins. OnDestroy clears it only if it still
        /// points at the component being destroyed.
        /// </summary>
        public static CameraShake instance;

        /// <summary>
        /// These are the cameras to offset. Entries that compare equal to null, such as destroyed
        /// cameras, are dropped in LateUpdate.
        /// </summary>
        public List<Camera> cameras = new List<Camera>();

        class ShakeState
        {
            public int shakes;           // 剩余次数
            public Vector3 amount;       // 各轴的位移权重
            public Vector3 rot;          // 各轴的旋转幅度（度）
            public float distance;       // 当前位移幅度
            public float strength;       // 当前旋转强度（0~1）
            public float speed;          // 每秒震动次数
            public float decay;          // 每次衰减比例
            public float guiMod;         // UI相机的幅度倍数
            public bool byTimeScale;
            /// <summary>
            /// This is progress from fromPos/fromRot toward toPos/toRot within the current step,
            /// from 0 to 1. One whole unit is one shake step.
            /// </summary>
            public float t;
            public Vector3 fromPos, toPos;
            public Vector3 fromRot, toRot;
        }

        /// <summary>
        /// Holds the last offset added to one camera, plus the local position and rotation right
        /// after adding it. Undo compares against these values.
        /// </summary>
        class Applied
        {
            public Vector3 pos;
            public Quaternion rot = Quaternion.identity;
            public Vector3 lastPos;
            public Quaternion lastRot;
        }

        private List<ShakeState> states = new List<ShakeState>();
        private Dictionary<Camera, Applied> applied = new Dictionary<Camera, Applied>();

        void Awake()
        {
            instance = this;
        }

        void OnDestroy()
        {
            Restore();
            if (instance == this)
            {
                instance = null;
            }
        }

        /// <summary>
        /// Example: shakes 3 is stored as 4 steps, which are three random targets and then a step
        /// back to zero. A speed of 0 or less falls back to 50 steps per second. Decay is clamped
        /// to 0..1, so a decay of 1 zeroes the motion after the first step.
        /// </summary>
        public static void Shake(int shakes, Vector3 amount, Vector3 rot, float distance, float speed, float decay, float guiMod, bool byTimeScale)
        {
            if (instance == null || shakes <= 0)
            {
                return;
            }

            var s = new ShakeState();
            s.shakes = shakes + 1;   // 多一步回到原位
            s.amount = amount;
            s.rot = rot;
            s.distance = distance;
            s.strength = 1f;
            s.speed = speed > 0f ? speed : 50f;
            s.decay = Mathf.Clamp01(decay);
            s.guiMod = guiMod;
            s.byTimeScale = byTimeScale;
            s.fromPos = Vector3.zero;
            s.fromRot = Vector3.zero;
            // The first target is picked here at full distance and strength, so the first step
            // moves from zero toward it.
            instance.NextTarget(s);
            instance.states.Add(s);
        }

        public static void CancelShake()
        {
            if (instance != null)
            {
                instance.states.Clear();
                // Clearing the states first means the next LateUpdate has nothing to apply, and
                // Restore removes what is still on the cameras.
                instance.Restore();
            }
        }

        void NextTarget(ShakeState s)
        {
            s.t = 0f;
            if (s.shakes <= 1)
            {
                // 最后一步回到原位
                s.toPos = Vector3.zero;
                s.toRot = Vector3.zero;
                return;
            }
            // Random.onUnitSphere gives a unit direction, and scaling it by amount weights each
            // axis. For example, amount (1,0,0) keeps only movement along x.
            s.toPos = Vector3.Scale(Random.onUnitSphere, s.amount) * s.distance;
            s.toRot = Vector3.Scale(Random.onUnitSphere, s.rot) * s.strength;
        }

        void LateUpdate()
        {
            if (states.Count == 0)
            {
                if (applied.Count > 0)
                {
                    Restore();
                }
                return;
            }

            Vector3 pos = Vector3.zero;
            Vector3 rot = Vector3.zero;
            // Iterates backwards so that RemoveAt(i) does not skip the entry after the removed
            // one.
            for (int i = states.Count - 1; i >= 0; --i)
            {
                var s = states[i];
                // When byTimeScale is true, scaled time is used, so the shake stops while the time
                // scale is 0. Otherwise unscaled time is used.
                s.t += (s.byTimeScale ? Time.deltaTime : Time.unscaledDeltaTime) * s.speed;
                // A long frame can finish several steps at once. Each finished step starts from
                // the previous target and multiplies distance and strength by 1 - decay; for
                // example, decay 0.5 halves both. NextTarget resets t to 0, so the leftover
                // fraction is saved and restored around the call.
                while (s.t >= 1f && s.shakes > 0)
                {
                    s.t -= 1f;
                    s.fromPos = s.toPos;
                    s.fromRot = s.toRot;
                    --s.shakes;
                    s.distance *= 1f - s.decay;
                    s.strength *= 1f - s.decay;
                    float left = s.t;
                    NextTarget(s);
                    s.t = left;
                }
                // shakes reaches 0 only after the step that returns to zero, so a state is removed
                // once its own offset is back at zero.
                if (s.shakes <= 0)
                {
                    states.RemoveAt(i);
                    continue;
                }
                // Offsets from overlapping shakes add together instead of replacing each other.
                pos += Vector3.Lerp(s.fromPos, s.toPos, s.t);
                rot += Vector3.Lerp(s.fromRot, s.toRot, s.t);
            }

            // The camera equal to ResMgr.UICam is scaled by the largest guiMod among active shakes
            // instead of 1. For example, if every shake has guiMod 0, that camera stays still.
            var uiCam = daldarel.res.ResMgr.UICam;
            for (int i = cameras.Count - 1; i >= 0; --i)
            {
                var cam = cameras[i];
                if (cam == null)
                {
                    cameras.RemoveAt(i);
                    applied.Remove(cam);
                    continue;
                }
                float mod = cam == uiCam ? GuiMod() : 1f;
                Apply(cam, pos * mod, Quaternion.Euler(rot * mod));
            }
        }

        float GuiMod()
        {
            float mod = 0f;
            foreach (var s in states)
            {
                mod = Mathf.Max(mod, s.guiMod);
            }
            return mod;
        }

        /// <summary>
        /// The rotation is undone by multiplying on the right by the inverse, which mirrors how
        /// Apply multiplied it in. Each part is skipped unless the transform still holds exactly
        /// the value Apply left.
        /// </summary>
        void Undo(Camera cam, Applied a)
        {
            var t = cam.transform;
            // 相机被跟随逻辑重新摆放过时，偏移已经不在了
            if (t.localPosition == a.lastPos)
            {
                t.localPosition -= a.pos;
            }
            if (t.localRotation == a.lastRot)
            {
                t.localRotation = t.localRotation * Quaternion.Inverse(a.rot);
            }
        }

        /// <summary>
        /// Undo runs before adding, so the camera carries only this frame's summed offset instead
        /// of an accumulation of past frames.
        /// </summary>
        void Apply(Camera cam, Vector3 pos, Quaternion rot)
        {
            Applied a;
            if (applied.TryGetValue(cam, out a))
            {
                Undo(cam, a);
            }
            else
            {
                a = new Applied();
                applied[cam] = a;
            }

            var t = cam.transform;
            t.localPosition += pos;
            t.localRotation = t.localRotation * rot;
            a.pos = pos;
            a.rot = rot;
            // Recorded after the offset is added, so the next Undo can tell whether anything else
            // moved the camera in between.
            a.lastPos = t.localPosition;
            a.lastRot = t.localRotation;
        }

        void Restore()
        {
            foreach (var kv in applied)
            {
                if (kv.Key != null)
                {
                    Undo(kv.Key, kv.Value);
                }
            }
            // After clearing, the next Apply creates a fresh record for each camera, with nothing
            // to undo.
            applied.Clear();
        }
    }
}
