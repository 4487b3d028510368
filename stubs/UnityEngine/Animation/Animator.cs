// Stand-in for Mecanim's Animator and RuntimeAnimatorController: a state is played by its hash and nothing follows; no state machine, no pose.
using System;

namespace UnityEngine
{
    // A blank placeholder asset: the clips it holds are what the loader or a test sets.
    public class RuntimeAnimatorController : Object
    {
        public RuntimeAnimatorController() { }
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public sealed class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) { }
    }
}
