// Input, event queues and UI components: each driven by frames, input or Lua through its binding, its
// events read by Lua through daldarel.EventCenter as the game's Lua reads them.
using System.IO;
using daldarel;
using daldarel.ui;
using Game.UI.UIComponent;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Every test starts by resetting the static EventCenter queues and the shared Lua state,
    /// because both outlive a single test.
    /// </summary>
    public class UiTests
    {
        // A fresh game folder and the Lua state as GameLuaMain makes it: the bind lists, then LuaUtil.ExtLuaState.
        internal static LuaState StartLua()
        {
            GameHost.Boot();
            // Clear empties most queues, and the next line empties the rest.
            EventCenter.Clear();
            EventCenter.UnregAREvent(); // the queues Clear leaves: camera permission, flags, button events
            // A dirty bit left by an earlier test would otherwise show up in this test's
            // GetEventFlag.
            EventCenter.EventDirty = 0;
            new LuaSvr().init(null, null);
            LuaUtil.ExtLuaState(LuaSvr.mainState.L);
            // Anything queued during boot or ExtLuaState is dropped here, so a test reads only the
            // UI events it causes itself.
            Drain(LuaSvr.mainState, "GetUIEvent");
            return LuaSvr.mainState;
        }

        // Lua's table-filling getter, its results joined: "n1,n2|t1,t2,..."
        internal static string Drain(LuaState lua, string getter) => (string)lua.doString(
            "local t = {} local r = {daldarel.EventCenter." + getter + "(t)} for i, v in ipairs(t) do t[i] = type(v) == 'number' and string.format('%g', v) or tostring(v) end " +
            "return table.concat(r, ',') .. '|' .. table.concat(t, ',')");

        // The start, then the host's input file (`--input`) applied frame by frame as the host applies it.
        static LuaState StartWithInput(string lines, string lua = null, int frames = 4)
        {
            // Boots the game up to LuaMain, with the CheckRes view and its InputMgr in place.
            BootTests.StartToLuaMain();
            GameHost.StopPatchServer();
            // Host input left over from an earlier test would otherwise be replayed into this one.
            EventCenter.inputEvents.Clear(); // what earlier tests' input left
            // The Lua runs before any input, so anything it builds is already there when the first
            // line applies.
            if (lua != null) LuaSvr.mainState.doString(lua);
            // Each input line starts with its frame number. `frames` must run past the last of
            // those numbers, or the later lines never apply.
            GameHost.ApplyInput(lines, frames);
            return LuaSvr.mainState;
        }

        // The CheckRes view's InputMgr hands EasyTouch's gestures from the host's input on to Lua's input events.
        [Fact]
        public void GesturesFromTheHostsInputReachLuaThroughInputMgr()
        {
            // Frames 1 to 5 hold two taps three frames apart. Frames 20 to 22 drag 300 px to the
            // right. Frames 30 to 70 hold the button for 40 frames. Frames 80 to 82 move two
            // touches from 100 px apart to 200 px apart.
            var lua = StartWithInput(@"0 pointer 300 300
1 mouse 0 down
2 mouse 0 up
4 mouse 0 down
5 mouse 0 up
20 mouse 0 down
21 pointer 600 300
22 mouse 0 up
30 mouse 0 down
70 mouse 0 up
80 touch 0 100 100 Began
80 touch 1 200 100 Began
81 touch 1 300 100 Moved
82 touch 0 100 100 Ended
82 touch 1 300 100 Ended", frames: 84);
            // a tap (0); another soon after: a double tap (1); a drag: a slide (3) to the right (3); held: touch downs (104), then a
            // hold (4) each frame, until the touch up (105); two fingers moving apart: a pinch (102)
            Assert.Matches("^101,105,0,101,105,1,101,104,105,3,3,101(,104)+(,4,104)+,4,105,102$", Drain(lua, "GetInput").Split('|')[1].Replace(",Gesture", ""));
            // The part before '|' holds the getter's returned values, and here that is the flag
            // itself.
            Assert.Equal("1", Drain(lua, "GetEventFlag").Split('|')[0]); // the input flag, then cleared
        }

        [Fact]
        public void AClickOnAButtonMadeInLuaReachesLuaAsItsClickEvent()
        {
            // The button is 200 by 80 at 640,600, which is where the pointer clicks, so the click
            // lands on it.
            var lua = StartWithInput("0 pointer 640 600\n1 mouse 0 down\n2 mouse 0 up", @"local go = daldarel.res.ResMgr.NewGameObject('Btn')
                go:GetOrAddComponent('Game.UI.ImageWrapper')
                local btn = go:GetOrAddComponent('Game.UI.UIComponent.KButton')
                go = UnityEngine.GameObject.ChangeObjectWrapper(go)
                go:SetSizeDelta(200, 80) go:SetPos(640, 600, 0)
                click, inst = btn:AddClickListener(), go:GetInstanceID()");
            // The UI event holds the listener id and then the game object's instance id.
            Assert.Equal($"{lua["click"]},{lua["inst"]}", Drain(lua, "GetUIEvent").Split('|')[1]);
        }

        // A click on an input field made in Lua focuses it and GameLuaMain switches the IME on; a click on empty space ends both.
        [Fact]
        public void AClickAwayFromAFocusedInputFieldEndsItsFocus()
        {
            // The field sits under the pointer, so the first click focuses it.
            var lua = StartWithInput("0 pointer 640 600\n1 mouse 0 down\n2 mouse 0 up", @"local go = daldarel.res.ResMgr.NewGameObject('Field')
                go:GetOrAddComponent('Game.UI.ImageWrapper')
                go:GetOrAddComponent('Game.UI.UIComponent.KInputField')
                go = UnityEngine.GameObject.ChangeObjectWrapper(go)
                go:SetSizeDelta(200, 80) go:SetPos(640, 600, 0)");
            // CurImeEnable is a private instance field, so the test reads it through reflection.
            var ime = typeof(GameLuaMain).GetField("CurImeEnable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Assert.Equal(true, lua.doString("return daldarel.Global.ISInputFocus()"));
            Assert.True((bool)ime.GetValue(GameLuaMain.Instance));
            // x = 100 is well outside a field 200 wide centred near x = 640, so this click lands
            // on empty space.
            GameHost.ApplyInput("0 pointer 100 600\n1 mouse 0 down\n2 mouse 0 up");
            Assert.Equal(false, lua.doString("return daldarel.Global.ISInputFocus()"));
            Assert.False((bool)ime.GetValue(GameLuaMain.Instance));
        }

        [Fact]
        public void EscapeKeyUpFromTheHostsInputReachesLuaThroughGameLuaMain()
        {
            var lua = StartWithInput("0 key Escape down\n1 key Escape up");
            // t[1] is the event type (103 for a key up), and t[3] is the key code, which is 27 for
            // Escape.
            Assert.Equal("103,27", lua.doString("local t = {} daldarel.EventCenter.GetInput(t) return t[1] .. ',' .. t[3]"));
        }

        [Fact]
        public void EachEventQueueReachesLuaThroughItsGetter()
        {
            // Every queue is filled first and then drained through its getter, so each getter must
            // return only its own queue.
            var lua = StartLua();
            GUIEventForwarder.AddUIVoidEvent(7);
            GUIEventForwarder.AddUIListEvent(8, 2);
            GUIEventForwarder.AddUIStringEvent(9, "hi");
            GUIEventForwarder.AddUIPositionEvent(10, 1.5f, 2);
            EventCenter.AddLevelLoaded(3); EventCenter.AddAssetsLoaded(5);
            EventCenter.AddAnimEndEvent(3); EventCenter.AddAnimDestroyEvent(4); EventCenter.AddAnimDestroyEvent(5);
            EventCenter.AddAnimFrameEvent("hit"); EventCenter.AddCameraEvent("shake"); EventCenter.AddVoiceEvent(EventCenter.VoiceEventType.StartPlay, "v1");
            EventCenter.AddOnStart(42); EventCenter.AddTimerEvent(11); EventCenter.AddTimerEvent(12);
            // The second message has null params, so it is read back with a param count of 0.
            EventCenter.AddUMsg((int)EventCenter.UMSG.skill_joystick, 99, 1, 2); EventCenter.AddUMsg((int)EventCenter.UMSG.trigger_enter, 98, null);
            EventCenter.OnCameraPermissionChange();
            EventCenter.EnterViewEvent.Add(21); EventCenter.LeaveViewEvent.Add(20);

            // list, bool, float, string, position starts and the count
            Assert.Equal("2,4,4,4,6,8|7,8,2,9,hi,10,1.5,2", Drain(lua, "GetNewUIEvent"));
            Assert.Equal("1,1,0,0|3,5", Drain(lua, "GetResEvent")); // scenes, bundles, particles, loading progress
            Assert.Equal("|", Drain(lua, "GetResEvent")); // progress -1: nothing more
            // The end event's id comes first, then the two destroyed ids.
            Assert.Equal("1,3|3,4,5", Drain(lua, "GetAnimEnd"));
            Assert.Equal("1|hit", Drain(lua, "GetAnimFrame"));
            Assert.Equal("1|shake", Drain(lua, "GetCameraEvent"));
            // StartPlay is read back as 2 and is followed by the voice name.
            Assert.Equal("2|2,v1", Drain(lua, "GetVoiceEvent"));
            Assert.Equal("1|42", Drain(lua, "GetOnStartEvent"));
            Assert.Equal("2|11,12", Drain(lua, "GetTimerUp"));
            // 99, skill_joystick (4), 2 params, 1, 2, and then 98, trigger_enter (1), 0 params: 8
            // values in all.
            Assert.Equal("8|99,4,2,1,2,98,1,0", Drain(lua, "GetUMsg")); // id, message, param count, params
            Assert.Equal("1|0", Drain(lua, "GetCamPermEvent"));
            Assert.Equal("1,1|20,21", Drain(lua, "GetAOIEvent")); // leaves first, then enters
            // 4 + 8 + 16 + 32 + 64 = 124.
            Assert.Equal("124|", Drain(lua, "GetEventFlag")); // start 4 | anim frame 8 | cam 16 | voice 32 | timer 64
            // The first GetUMsg drained the queue, so a second read is empty.
            Assert.Equal("|", Drain(lua, "GetUMsg"));

            // SetDragThreshold needs an EventSystem to set its pixelDragThreshold.
            var es = new GameObject("EventSystem", typeof(EventSystem)).GetComponent<EventSystem>();
            Input.SetMouseButton(0, true);
            // While the mouse button is held it counts as one touch. The finally block releases it
            // so that later tests don't start with it pressed.
            try { Assert.Equal(1d, lua.doString("daldarel.EventCenter.SetDragThreshold(5) return daldarel.EventCenter.GetTouchCount()")); }
            finally { Input.SetMouseButton(0, false); }
            Assert.Equal(5, es.pixelDragThreshold);
        }

        /// <summary>
        /// A PointerEventData uses the left button unless a button is set.
        /// </summary>
        static PointerEventData Pointer(float x = 0, float y = 0) => new PointerEventData(null) { position = new Vector2(x, y) };

        [Fact]
        public void UiComponentsCreatedForLuaSendTheirEventsThroughTheForwarder()
        {
            var lua = StartLua();
            var root = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas));
            // Returns T if the constructor's types already added it, and adds it otherwise.
            T Add<T>(string name, params System.Type[] more) where T : Component
            {
                var go = new GameObject(name, more);
                go.transform.SetParent(root.transform, false);
                return go.GetComponent<T>() ?? go.AddComponent<T>();
            }
            var btn = Add<KButton>("Btn", typeof(RectTransform));
            var shrink = Add<KShrinkableButton>("Shrink", typeof(RectTransform));
            var list = Add<KList>("List", typeof(RectTransform));
            // The list's item template is 100 by 40, and CreateItems builds its items from it.
            var template = new GameObject("Template", typeof(RectTransform));
            ((RectTransform)template.transform).sizeDelta = new Vector2(100, 40);
            template.transform.SetParent(list.transform, false);
            var bar = Add<KProgressBar>("Bar", typeof(RectTransform));
            new GameObject("Fill", typeof(RectTransform), typeof(Image)).transform.SetParent(bar.transform, false);
            var input = Add<KInputField>("Input", typeof(RectTransform));
            var fx = Add<KParticle>("Fx", typeof(ParticleSystem));
            lua["btn"] = btn; lua["shrink"] = shrink; lua["list"] = list; lua["bar"] = bar; lua["input"] = input; lua["fx"] = fx;
            // This frame runs the components' start before any listener is added.
            GameHost.Step(1);

            int done = 0;
            fx.onComplete.AddListener(() => done++);
            // Each Add…Listener returns an id, and that id is the first value of every event the
            // component queues.
            var ids = ((string)lua.doString(@"                local click, up = btn:AddClickListener(), btn:AddClickEndWithPosListener()
                local down = shrink:AddClickBeginListener()
                list:SetGap(10, 0)
                local sel, itemClk = list:AddSelectedChangeListener(), list:AddItemClickListener()
                list:CreateItems(3, 0)
                bar.Percent = 40
                local edit = input:AddValueChangeListener()
                fx:Play(false, true)
                return table.concat({click, up, down, sel, itemClk, edit, btn:AddClickListener()}, ',')")).Split(',');
            Assert.Equal(ids[0], ids[6]); // a second AddClickListener gives the same id

            btn.OnPointerClick(Pointer());
            btn.OnPointerClick(new PointerEventData(null) { button = PointerEventData.InputButton.Right }); // right button: ignored
            btn.OnPointerUp(Pointer(30, 40));
            shrink.OnPointerDown(Pointer());
            // While pressed, the shrinkable button is at 0.9 scale, and releasing it restores 1.
            Assert.Equal(0.9f, shrink.transform.localScale.x, 3);
            shrink.OnPointerUp(Pointer());
            Assert.Equal(1f, shrink.transform.localScale.x, 3);
            list.ItemList[2].OnPointerClick(Pointer());
            input.text = "abc";
            int btnId = btn.gameObject.GetInstanceID(), shrinkId = shrink.gameObject.GetInstanceID();
            // one click (the right button's is dropped), one press; the starts of the later queues, then the count
            Assert.Equal($"3,3,3,3,5,5,5,5,5,5,4|{ids[0]},{btnId},{ids[2]},{shrinkId}", Drain(lua, "GetUIEvent"));
            // list: selection then item click, both index 2; the field's text; the button's release position
            Assert.Equal($"1,5,5,5,7,9|{ids[3]},2,{ids[4]},2,{ids[5]},abc,{ids[1]},30,40", Drain(lua, "GetNewUIEvent"));
            Assert.Equal(3d, lua.doString("return list:GetItemCount()"));
            // Item 2 is two steps of 40 + 10, so it sits 100 down from the top.
            Assert.Equal(new Vector2(0, -100), ((RectTransform)list.ItemList[2].transform).anchoredPosition); // 40 high, 10 apart
            // A Percent of 40 gives a fill of 0.4.
            Assert.Equal(0.4f, bar.GetComponentInChildren<Image>().fillAmount, 3);
            // The particle system must end by itself within 400 frames.
            Assert.True(GameHost.StepUntil(() => done == 1, 400)); // the particles played out once
        }

        [Fact]
        public void HudFollowsItsTargetAndReportsAoiAndTextWidthsReachLua()
        {
            var lua = StartLua();
            var cam = new GameObject("Main Camera", typeof(Camera)).GetComponent<Camera>();
            cam.transform.position = new Vector3(0, 0, -10);
            var mgr = new GameObject("UIFollowMgr", typeof(UIFollowMgr)).GetComponent<UIFollowMgr>();
            var target = new GameObject("Hero").transform;
            var hud = new GameObject("Hud", typeof(RectTransform)).GetComponent<RectTransform>();
            var other = new GameObject("Hud2", typeof(RectTransform)).GetComponent<RectTransform>();
            var hp = new GameObject("Hp", typeof(Image)).GetComponent<Image>();
            var buf = new GameObject("HpBuf", typeof(Image)).GetComponent<Image>();
            var weapon = new GameObject("Weapon").transform;
            lua["mgr"] = mgr; lua["hero"] = target; lua["hud"] = hud; lua["hud2"] = other; lua["hp"] = hp; lua["buf"] = buf; lua["weapon"] = weapon;
            // hud follows hero 2 above it. hud2 is placed at z = -20, behind the camera at z =
            // -10.
            lua.doString(@"mgr:SetFollowLink(hud, hero, 2) mgr:AddAOIEvent(hud, 7)
                mgr:SetPos(hud2, 0, 0, -20) mgr:AddAOIEvent(hud2, 8) -- behind the camera
                mgr:AddAOIEvent(nil, 9) -- nothing to follow: ignored
                mgr:SetImageBuf(hp, buf) mgr:SetImageFill(hp, 0.5, 1)
                mgr:SetAttach(weapon, hero, 0, 1, 0)");
            GameHost.Step(1);
            var sp = cam.WorldToScreenPoint(new Vector3(0, 2, 0));
            Assert.Equal(new Vector3(sp.x, sp.y, 0), hud.position);
            // A HUD behind the camera is moved out of sight to x = -10000.
            Assert.Equal(-10000f, other.localPosition.x);
            // This reads no leaves and one enter, which is hud's 7. hud2 and the nil entry add
            // nothing.
            Assert.Equal("0,1|7", Drain(lua, "GetAOIEvent"));
            target.position = new Vector3(0, 0, -30); // the hero goes behind the camera; after the cooling second it leaves
            // One frame is not enough, so 45 frames give the leave time to pass its cooling
            // second.
            GameHost.Step(45);
            Assert.Equal("1,0|7", Drain(lua, "GetAOIEvent"));
            // The attach keeps weapon 1 above the hero, which is now at z = -30.
            Assert.Equal(new Vector3(0, 1, -30), weapon.position);
            Assert.Equal(0.5f, hp.fillAmount);
            // The buffer bar trails behind hp's fill and reaches 0.5 within these frames.
            Assert.Equal(0.5f, buf.fillAmount, 3); // the buffer bar caught up at speed 1

            // text widths: rich-text tags are not measured; CalBatch with no Text uses the last font's advances
            var text = new GameObject("Label", typeof(RectTransform), typeof(Text)).GetComponent<Text>();
            text.font = new Font("f"); text.fontSize = 20;
            lua["label"] = text;
            // CalBatch returns one width per visible character, so '<b>ab</b>' gives two widths
            // whose sum is Cal('ab').
            Assert.Equal("true", lua.doString(@"local w = daldarel.ui.CalTextWidth.Cal('ab', label)
                local ws = daldarel.ui.CalTextWidth.CalBatch('<b>ab</b>', nil)
                return tostring(#ws == 2 and ws[1] + ws[2] == w and w > 0 and daldarel.ui.CalTextWidth.Cal('<color=red>ab</color>', label) == w)"));
        }

        [Fact]
        public void ClicksAggregateOnTheirRoot()
        {
            // Only the boot is needed here, because neither component touches Lua.
            GameHost.Boot();
            var root = new GameObject("Root", typeof(AggregateClk));
            var a = new GameObject("A", typeof(Button), typeof(CollectClk));
            var b = new GameObject("B", typeof(Button), typeof(CollectClk));
            a.GetComponent<CollectClk>().root = root; b.GetComponent<CollectClk>().root = root;
            // This frame lets the CollectClk components hook their buttons and the root set its
            // own id.
            GameHost.Step(1);
            // Until a child is clicked, inst_id is the root's own instance id. Each click then
            // overwrites it with the clicked child's id.
            Assert.Equal(root.GetInstanceID(), root.GetComponent<AggregateClk>().inst_id);
            b.GetComponent<Button>().onClick.Invoke();
            Assert.Equal(b.GetInstanceID(), root.GetComponent<AggregateClk>().inst_id);
            a.GetComponent<Button>().onClick.Invoke();
            Assert.Equal(a.GetInstanceID(), root.GetComponent<AggregateClk>().inst_id);
        }

        // A C# error goes to Lua and, where the file show_error_msg asks for it, to the CheckRes view's popup: shown up to
        // errorMaxReported times, closed by three clicks on its background.
        [Fact]
        public void CSharpErrorsReachLuaAndThePopupWhenItsFileExists()
        {
            string flag = null;
            // The file is written in the callback, before LuaMain starts, so it is read at start.
            // Its "bad line" has no '=' and must not stop the start.
            BootTests.StartToLuaMain(() => File.WriteAllText(flag = daldarel.res.ResUtils.GetGoodPathForWrite("show_error_msg"), "errorMaxReported=1\nbad line\n"));
            try
            {
                var popup = ErrorHandler.Inst.gameObject;
                var lua = LuaSvr.mainState;
                // seen starts empty, so the error text must sit at its beginning.
                lua["seen"] = "";
                UnityEngine.Debug.LogError("e1");
                Assert.StartsWith("game_lua_main csharp error: e1\n", (string)lua["seen"]);
                Assert.True(popup.activeSelf);
                Assert.StartsWith("程序错误 点击确定继续游戏\ne1\n", popup.transform.Find("Panel/ErrInfo/Text").GetComponent<Text>().text);
                for (int i = 0; i < 3; i++) GameHost.Click(popup.transform.Find("Panel/Bg").gameObject); // above the loading view
                Assert.False(popup.activeSelf); // three clicks on the background close it
                UnityEngine.Debug.LogError("e2");
                // errorMaxReported=1, so the second error no longer opens the popup.
                Assert.False(popup.activeSelf); // one error shown, as the file says
            }
            finally { File.Delete(flag); GameHost.StopPatchServer(); }
        }

        [Fact]
        public void WasdSkillDragAndKeysBecomeJoystickEventsAndUMsgs()
        {
            var lua = StartLua();
            new GameObject("Main Camera", typeof(Camera));
            // The analog joystick needs a main camera to turn keys into world directions.
            new GameObject("Analog", typeof(AnalogJoystick));
            GameHost.Step(1);
            // W+D: start, then a diagonal move (world forward-right) sent once while held, then no key: end; X is no WASD key: an error
            lua.doString("local P = daldarel.Global.ProcessAnalogJoystickInput P(119, 0, 0, 0) P(119, 100, 0, 0) P(119, 100, 0, 0) P(0, 0, 0, 0)");
            // 200 is start, 201 move, 202 end. 3.53553 is 5/√2, a length of 5 split evenly over x
            // and z.
            Assert.Equal("0,3|200,201,3.53553,0,3.53553,202", Drain(lua, "GetInput"));
            Assert.Throws<LuaException>(() => lua.doString("daldarel.Global.ProcessAnalogJoystickInput(120, 0, 0, 0)"));

            var canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas));
            var ground = new GameObject("Ground", typeof(RectTransform));
            ground.transform.SetParent(canvas.transform, false);
            var skill = new GameObject("Skill", typeof(RectTransform));
            ((RectTransform)skill.transform).sizeDelta = new Vector2(10, 10);
            skill.transform.SetParent(ground.transform, false);
            var sj = skill.AddComponent<SkillJoystick>();
            sj.OnDrag(Pointer(50, 0)); // not attached yet: nothing
            sj.AttachGameobject(ground, skill);
            // The touch point 3,4 lies 5 from the origin.
            sj.OnDrag(Pointer(3, 4));
            var umsg = ((string)Drain(lua, "GetUMsg")).Split('|')[1].Split(',');
            Assert.Equal(new[] { skill.GetInstanceID().ToString(), "4", "6" }, umsg[..3]); // id, skill_joystick, 6 params
            // The 6 params sit at indices 3 to 8, so [7..] is the last two.
            Assert.Equal(new[] { "3", "4" }, umsg[7..]); // the touch point
            sj.OnPointerUp(Pointer());
            // Releasing the pointer puts the knob back at the centre.
            Assert.Equal(Vector2.zero, ((RectTransform)skill.transform).anchoredPosition);

            var key = new GameObject("Key", typeof(Button), typeof(PointerDownHandle), typeof(PointerUpHandle), typeof(KeyButton));
            key.GetComponent<KeyButton>().key = "space";
            int clicks = 0, downs = 0;
            key.GetComponent<Button>().onClick.AddListener(() => clicks++);
            key.GetComponent<PointerDownHandle>().onPointerDown.AddListener(() => downs++);
            // This frame lets KeyButton start before the key is pressed.
            GameHost.Step(1);
            Input.SetKey(KeyCode.Space, true); GameHost.Step(1);
            Input.SetKey(KeyCode.Space, false); GameHost.Step(1);
            // One frame held and one frame released give exactly one press and one click.
            Assert.Equal((1, 1), (clicks, downs));
        }

        [Fact]
        public void LuaTokenizesAnExpressionAndGetsMinusOneForABadOne()
        {
            var lua = StartLua();
            // 5 tokens, each a type and a text, make 10 entries.
            Assert.Equal("10|name,hp,op,>=,number,1.5,name,and,string,a b", ((string)lua.doString(
                @"local t = {} local n = PelbeMex.Tokenizer.Tokenize([[hp >= 1.5 and 'a b']], t) return n .. '|' .. table.concat(t, ',')")));
            Assert.Equal(-1d, lua.doString("return PelbeMex.Tokenizer.Tokenize('\"open', {})")); // an unclosed string
        }
    }
}
