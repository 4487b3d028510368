// Animation jobs: AnimEventReceiver through its Lua binding, RandomAnimClip, RandomAnimCtrl, AnimEventHandler
// and PrintAnimState as components on a GameObject, frames stepped by the host.
using daldarel;
using SLua;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class AnimTests
    {
        // Lua as GameLuaMain starts it: the bind lists of LuaSvr.init, then LuaUtil.ExtLuaState.
        internal static LuaState StartLua()
        {
            GameHost.Boot();
            new LuaSvr().init(null, null);
            LuaUtil.ExtLuaState(LuaSvr.mainState.L);
            return LuaSvr.mainState;
        }

        internal static Animation Model(string name, params (string clip, float length)[] clips)
        {
            // Each clip is an empty AnimationClip with only a name and length, added under that
            // same name so Play and IsPlaying can find it.
            var anim = new GameObject(name).AddComponent<Animation>();
            foreach (var (clip, length) in clips) anim.AddClip(new AnimationClip { name = clip, length = length }, clip);
            return anim;
        }

        [Fact]
        public void ReceiverPlaysCrossFadesLoopsAndReportsEndAndDestroyToEventCenter()
        {
            var lua = StartLua();
            var anim = Model("hero", ("attack", 1f), ("idle", 2f));
            anim.gameObject.AddComponent<AnimEventReceiver>();
            EventCenter.animEndEvents.Clear();
            EventCenter.animDestroyEvents.Clear();
            // The 7 given to Init is the id that later shows up in EventCenter's end and destroy
            // lists.
            lua.doString("r = UnityEngine.GameObject.Find('hero'):GetComponent('daldarel.AnimEventReceiver') r:Init(7, false) r:PlayAnim('attack', false)");
            // The printed time 0.033333335 in the last test is one 1/30 s step, so these fifteen
            // frames are half of the one-second attack clip.
            GameHost.Step(15);
            Assert.True(anim.IsPlaying("attack"));
            Assert.Empty(EventCenter.animEndEvents);
            GameHost.Step(20);
            // After 35 frames (about 1.17 s) the one-second attack has ended, and id 7 has been
            // reported once.
            Assert.Equal(new[] { 7 }, EventCenter.animEndEvents);
            // cross-fade from a looping idle to attack: idle fades out, attack fades in
            lua.doString("r:PlayAnimLoop('idle') r.crossFadeTime = 0.5");
            GameHost.Step(150);
            Assert.True(anim.IsPlaying("idle"));
            // A looping idle adds no end events, even over 150 frames (5 s, two and a half loops).
            Assert.Single(EventCenter.animEndEvents);
            lua.doString("r:PlayAnim('attack', true)");
            GameHost.Step(6);
            Assert.True(anim.IsPlaying("attack"));
            // With crossFadeTime 0.5, idle fades out over 0.5 s. Six frames (0.2 s) in, its weight
            // should be about 1 − 0.2 / 0.5 = 0.6.
            Assert.InRange(anim["idle"].weight, 0.5f, 0.7f);
            GameHost.Step(10);
            // Sixteen frames (about 0.53 s) is past the 0.5 s fade, so idle has stopped.
            Assert.False(anim.IsPlaying("idle"));
            Object.Destroy(anim.gameObject);
            GameHost.Step(1);
            // Object.Destroy takes effect at the end of the frame, so one step is needed before
            // the destroy event for id 7 appears.
            Assert.Equal(new[] { 7 }, EventCenter.animDestroyEvents);
        }

        [Fact]
        public void PlayAnimAppliesItsSpeedAndRestoresTheCullingAfterAnOpeningClip()
        {
            var lua = StartLua();
            var anim = Model("boss", ("boss_op", 1f), ("walk", 1f));
            anim.cullingType = AnimationCullingType.BasedOnRenderers;
            anim.gameObject.AddComponent<AnimEventReceiver>();
            EventCenter.animEndEvents.Clear();
            lua.doString("r = UnityEngine.GameObject.Find('boss'):GetComponent('daldarel.AnimEventReceiver') r:Init(9, false) r:PlayAnim('boss_op', false)");
            // Playing boss_op switches culling to AlwaysAnimate; playing the next clip puts back
            // the model's earlier BasedOnRenderers.
            Assert.Equal(AnimationCullingType.AlwaysAnimate, anim.cullingType);
            lua.doString("r:PlayAnim('walk', false)");
            Assert.Equal(AnimationCullingType.BasedOnRenderers, anim.cullingType);
            // reversed, then forward at double speed: it ends in half its length
            lua.doString("r:PlayAnimReverse('walk', false) r:PlayAnim('walk', false, 0, 2)");
            GameHost.Step(17);
            // The reversed play is replaced before it can end and reports nothing. The
            // double-speed one-second walk ends in 0.5 s, inside 17 frames (about 0.57 s), and
            // that gives the single end event for id 9.
            Assert.Equal(new[] { 9 }, EventCenter.animEndEvents);
            // on a model without an Animation the receiver turns itself off
            Assert.False(new GameObject("bare").AddComponent<AnimEventReceiver>().enabled);
        }

        [Fact]
        public void RandomAnimClipPlaysByWeightSkipsAMisspeltClipAndAnswersATouchOnAnyFinger()
        {
            GameHost.Boot();
            var anim = Model("girl", ("idle", 1f), ("wave", 1f), ("poke", 0.5f));
            anim.clip = anim["idle"].clip;
            var go = anim.gameObject;
            // The object stays inactive while the components and fields are added, so Awake and
            // Start run only after setActive(true) and see the clip names, weights and camera
            // already set.
            go.SetActive(false); // its fields are set before Awake, as the inspector does
            go.AddComponent<AudioSource>();
            go.AddComponent<BoxCollider>();
            go.transform.position = new Vector3(0, 0, 5);
            var r = go.AddComponent<daldarel.Misc.RandomAnimClip>();
            r.randomClipName = new[] { "typo", "wave" };
            r.randomClipWeight = new[] { 3, 1 };
            r.clickClipName = new[] { "poke" };
            r.cam = new GameObject("cam").AddComponent<Camera>();
            go.SetActive(true);
            GameHost.Step(3);
            // The test expects the weight array to be rewritten in place to {3, 8} once the
            // component starts. The misspelt 'typo' is skipped, leaving 'wave' as the clip played.
            Assert.Equal(new[] { 3, 8 }, r.randomClipWeight);
            Assert.True(anim.IsPlaying("wave"));
            Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f);
            // The camera sits at the origin looking along +z, so a ray through the screen centre
            // hits the box collider at (0, 0, 5). The first finger is only moving, and the tap
            // comes from fingerId 1 beginning.
            Input.SetTouches(new Touch { phase = TouchPhase.Moved }, new Touch { fingerId = 1, phase = TouchPhase.Began });
            GameHost.Step(1);
            Input.SetTouches();
            GameHost.Step(4);
            // The touches are cleared after one frame, but the click clip 'poke' is still playing
            // four frames later.
            Assert.True(anim.IsPlaying("poke"));
        }

        [Fact]
        public void RandomAnimCtrlLoopsItsClipWithPausesAndSwitchesOffWithoutAName()
        {
            GameHost.Boot();
            var anim = Model("fish", ("swim", 1f));
            anim.gameObject.SetActive(false);
            var c = anim.gameObject.AddComponent<daldarel.Misc.RandomAnimCtrl>();
            c.animName = "swim";
            // With equal minimum and maximum, every pause between loops lasts exactly 1 s.
            c.minRandomStopTime = c.maxRandomStopTime = 1f;
            anim.gameObject.SetActive(true);
            Assert.True(GameHost.StepUntil(() => anim.IsPlaying("swim"), 70)); // first start after 0..2 s
            // The test expects each start to pick a speed within 0.9 to 1.1.
            Assert.InRange(anim["swim"].speed, 0.9f, 1.1f);
            // One one-second loop at a speed of at least 0.9 lasts at most about 1.11 s, which
            // fits in 40 frames.
            Assert.True(GameHost.StepUntil(() => !anim.IsPlaying("swim"), 40)); // one loop, then a pause
            GameHost.Step(25);
            Assert.False(anim.IsPlaying("swim"));
            // 25 frames (about 0.83 s) is short of the 1 s pause, so the clip is still stopped.
            // Within 10 more frames the pause is over and it plays again.
            Assert.True(GameHost.StepUntil(() => anim.IsPlaying("swim"), 10));
            // With no animName set, the component turns itself off.
            Assert.False(Model("rock").gameObject.AddComponent<daldarel.Misc.RandomAnimCtrl>().enabled);
        }

        [Fact]
        public void AnimEventHandlerPassesTheClipsFrameEventsToEventCenter()
        {
            GameHost.Boot();
            var clip = new AnimationClip { name = "slash", length = 1f };
            clip.AddEvent(new AnimationEvent { functionName = "OnAnimEvent", stringParameter = "hit", time = 0.3f });
            clip.AddEvent(new AnimationEvent { functionName = "OnAnimEvent", stringParameter = "hit_end", time = 0.6f });
            var anim = Model("knight");
            anim.AddClip(clip, "slash");
            anim.gameObject.AddComponent<AnimEventHandler>();
            EventCenter.animFrameEvents.Clear();
            anim.Play("slash");
            // Twelve frames (0.4 s) pass the event at 0.3 s but not the one at 0.6 s, so only
            // 'hit' has been passed on.
            GameHost.Step(12);
            Assert.Equal(new[] { "hit" }, EventCenter.animFrameEvents);
            GameHost.Step(10);
            // After 22 frames (about 0.73 s) both events are in, in clip order.
            Assert.Equal(new[] { "hit", "hit_end" }, EventCenter.animFrameEvents);
        }

        [Fact]
        public void PrintAnimStateLogsOnceAndSkipsTheStateOfAnUnknownClip()
        {
            GameHost.Boot();
            var anim = Model("npc", ("walk", 1f));
            var p = anim.gameObject.AddComponent<PrintAnimState>();
            var log = new System.Collections.Generic.List<string>();
            Application.LogCallback cb = (m, st, t) => log.Add(m);
            Application.logMessageReceived += cb;
            try
            {
                anim.Play("walk");
                p.clipName = "walk";
                p.output = true;
                GameHost.Step(2);
                // One log of the Animation's isPlaying and one of the named clip's state, and then
                // output clears itself, so nothing more is printed on the second frame.
                Assert.Equal(new[] { "isPlaying:True", "anim_state:walk, enabled:True, time:0.033333335, weight:1,speed:1" }, log);
                Assert.False(p.output);
                log.Clear();
                p.clipName = "run";
                p.output = true;
                GameHost.Step(1);
                // For an unknown clip name, only the isPlaying line is printed.
                Assert.Equal(new[] { "isPlaying:True" }, log);
            }
            finally { Application.logMessageReceived -= cb; }
        }
    }
}
