// Stand-in for Mecanim's Animator, AnimatorStateInfo and RuntimeAnimatorController: the state last played advances in time, parameters are a real dictionary; no state machine, no pose.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }

    // A blank placeholder asset: the clips it holds are what the loader or a test sets.
    public class RuntimeAnimatorController : Object
    {
        public RuntimeAnimatorController() { }
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public struct AnimatorStateInfo
    {
        internal int m_Short, m_Full;
        internal float m_Norm, m_Len, m_Speed;
        internal bool m_Loop;
        public int shortNameHash => m_Short;
        public int fullPathHash => m_Full;
        public float normalizedTime => m_Norm;
        public float length => m_Len;
        public float speed => m_Speed;
        public bool loop => m_Loop;
        public bool IsName(string name) { int h = Animator.StringToHash(name); return h == m_Short || h == m_Full; }
    }

    public sealed class Animator : Behaviour
    {
        static readonly Dictionary<int, string> s_Names = new Dictionary<int, string>();
        Dictionary<int, object> m_Params = new Dictionary<int, object>();
        int m_State; float m_Time;

        internal override void ResetForClone() { base.ResetForClone(); m_Params = new Dictionary<int, object>(m_Params); }

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public AnimatorCullingMode cullingMode { get; set; }
        public bool applyRootMotion { get; set; }

        // Unity's hash of a state or parameter name is a CRC-32 of it.
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (var b in System.Text.Encoding.UTF8.GetBytes(name ?? ""))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            int h = (int)~crc;
            lock (s_Names) s_Names[h] = name;
            return h;
        }

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) => Play(StringToHash(stateName), layer, normalizedTime);
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            bool same = stateNameHash == m_State;
            m_State = stateNameHash;
            m_Time = float.IsNegativeInfinity(normalizedTime) ? (same ? m_Time : 0f) : normalizedTime * StateLength;
        }
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity) => Play(stateName, layer, normalizedTimeOffset);
        public void CrossFade(int stateHashName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity) => Play(stateHashName, layer, normalizedTimeOffset);

        public void SetBool(string name, bool value) => m_Params[StringToHash(name)] = value;
        public void SetBool(int id, bool value) => m_Params[id] = value;
        public bool GetBool(string name) => GetBool(StringToHash(name));
        public bool GetBool(int id) => m_Params.TryGetValue(id, out var v) && v is bool b && b;
        public void SetFloat(string name, float value) => m_Params[StringToHash(name)] = value;
        public void SetFloat(int id, float value) => m_Params[id] = value;
        public float GetFloat(string name) => GetFloat(StringToHash(name));
        public float GetFloat(int id) => m_Params.TryGetValue(id, out var v) && v is float f ? f : 0f;
        public void SetInteger(string name, int value) => m_Params[StringToHash(name)] = value;
        public void SetInteger(int id, int value) => m_Params[id] = value;
        public int GetInteger(string name) => GetInteger(StringToHash(name));
        public int GetInteger(int id) => m_Params.TryGetValue(id, out var v) && v is int i ? i : 0;
        public void SetTrigger(string name) => SetBool(name, true);
        public void SetTrigger(int id) => SetBool(id, true);
        public void ResetTrigger(string name) => SetBool(name, false);
        public void ResetTrigger(int id) => SetBool(id, false);

        AnimationClip StateClip
        {
            get
            {
                string n; lock (s_Names) s_Names.TryGetValue(m_State, out n);
                if (n != null && runtimeAnimatorController != null) foreach (var c in runtimeAnimatorController.animationClips) if (c != null && c.name == n) return c;
                return null;
            }
        }
        // A state without a clip lasts one second, as an empty Mecanim state does.
        float StateLength { get { var c = StateClip; return c != null ? c.length : 1f; } }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            var c = StateClip; float len = c != null ? c.length : 1f;
            string n; lock (s_Names) s_Names.TryGetValue(m_State, out n);
            return new AnimatorStateInfo { m_Short = m_State, m_Full = n != null ? StringToHash("Base Layer." + n) : m_State, m_Len = len, m_Norm = len > 0f ? m_Time / len : 1f, m_Speed = speed, m_Loop = c != null && c.isLooping };
        }

        public void Update(float deltaTime) => m_Time += deltaTime * speed;
        void Update() => Update(Time.deltaTime);
    }
}
