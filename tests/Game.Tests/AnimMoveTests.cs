// Movement jobs: ObjMoveMgr, FollowSth and AudioListenerCtrl through their Lua bindings,
// as GameLuaMain registers them, frames stepped by the host.
using daldarel;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class AnimMoveTests
    {
        /// <summary>
        /// Passes when the two vectors are less than 0.01 apart, and the failure message shows
        /// both, so small float drift from stepped frames doesn't fail a check.
        /// </summary>
        static void Near(Vector3 want, Vector3 got) => Assert.True((want - got).magnitude < 0.01f, $"want {want}, got {got}");

        [Fact]
        public void ObjMoveMgrMovesTurnsAndStopsObjectsFromLuaEachOnceAFrame()
        {
            var lua = AnimTests.StartLua();
            ObjMoveMgr.Init(); // as GameLuaMain does
            var cart = new GameObject("cart").transform;
            var shadow = new GameObject("shadow").transform;
            new GameObject("old");
            // The object 'old' is added, moved for one frame and deleted before 'cart' is added,
            // and DelObj and SetMove are then given 12345, an id AddObj never returned; the test
            // expects the script to run on and the cart to move as if neither had happened.
            lua.doString(@"M = daldarel.ObjMoveMgr
                local G = UnityEngine.GameObject
                old = M.AddObj(G.Find('old')) M.SetMove(old, 0, 0, 9, 1) M.Update(1/30) M.DelObj(old)
                cart = M.AddObj(G.Find('cart')) M.SetShadow(cart, G.Find('shadow'))
                M.SetMove(cart, 10, 0, 0, 1) M.SetForward(cart, 1, 0, 0, 0.5)
                M.DelObj(12345) M.SetMove(12345, 1, 1, 1, 1)
                for i = 1, 15 do M.Update(1/30) end");
            // SetMove(cart, 10, 0, 0, 1) followed by fifteen updates of 1/30 s is half of the
            // one-second move: 10 × 0.5 = 5 on x.
            Near(new Vector3(5, 0, 0), cart.position);
            // The shadow follows the cart at a fixed offset of (0, 0.1, 0.1), and SetForward's 0.5
            // s turn to +x is already finished after the same fifteen frames.
            Near(cart.position + new Vector3(0, 0.1f, 0.1f), shadow.position);
            Near(Vector3.right, cart.forward);
            lua.doString("M.Stop(cart) M.Update(1/30)");
            // Stop doesn't leave the cart at x = 5. After one more update it stands at the move's
            // end point, (10, 0, 0).
            Near(new Vector3(10, 0, 0), cart.position);
        }

        [Fact]
        public void FollowSthKeepsToTheHostsChildUntilUninit()
        {
            var lua = AnimTests.StartLua();
            var host = new GameObject("horse").transform;
            var saddle = new GameObject("Saddle").transform;
            saddle.SetParent(host, false);
            saddle.localPosition = new Vector3(0, 1.5f, 0);
            new GameObject("rider");
            lua.doString(@"f = UnityEngine.GameObject.Find('rider'):GetOrAddComponent('daldarel.Misc.FollowSth')
                f:Init(nil, 'Saddle') f:Init(UnityEngine.GameObject.Find('horse').transform, 'Saddle')");
            var rider = GameObject.Find("rider").transform;
            host.position = new Vector3(3, 0, 4);
            host.rotation = Quaternion.Euler(0, 90, 0);
            GameHost.Step(1);
            // A 90° yaw leaves the saddle's local (0, 1.5, 0) pointing straight up, so the rider
            // lands 1.5 above the host at (3, 1.5, 4), and faces the host's turned forward, +x.
            Near(new Vector3(3, 1.5f, 4), rider.position);
            Near(Vector3.right, rider.forward);
            lua.doString("f:Uninit()");
            host.position = Vector3.zero;
            GameHost.Step(1);
            // After Uninit the host moves back to the origin, but the rider stays where it last
            // followed to.
            Near(new Vector3(3, 1.5f, 4), rider.position);
        }

        [Fact]
        public void AudioListenerRidesTwoMetresAboveItsHostFacingTheCamera()
        {
            var lua = AnimTests.StartLua();
            new GameObject("listener").AddComponent<AudioListenerCtrl>();
            Assert.False(AudioListenerCtrl.Inst.enabled); // idle until it has a host
            var hero = new GameObject("hero").transform;
            var cam = new GameObject("cam").transform;
            lua.doString("local G = UnityEngine.GameObject daldarel.AudioListenerCtrl.Inst:SetRefHost(G.Find('hero').transform, G.Find('cam').transform)");
            hero.position = new Vector3(1, 0, 1);
            cam.rotation = Quaternion.Euler(0, -90, 0);
            GameHost.Step(1);
            // The listener sits 2 above the hero: (1, 0, 1) becomes (1, 2, 1).
            Near(new Vector3(1, 2, 1), AudioListenerCtrl.Inst.transform.position);
            // It takes its facing from the camera: a −90° yaw points forward along −x.
            Near(new Vector3(-1, 0, 0), AudioListenerCtrl.Inst.transform.forward);
        }
    }
}
