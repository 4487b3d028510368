// More UI components: layout controllers, screen fitting, wrappers, the joystick parts and skill pieces,
// each driven by frames, pointer events or Lua through its binding.
using System.IO;
using System.Linq;
using daldarel;
using daldarel.ui;
using Game.UI;
using Game.UI.UIComponent;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class UiMoreTests
    {
        /// <summary>
        /// Starts Lua as UiTests does, then empties the input queue, so the strings drained later
        /// hold only the events this test causes.
        /// </summary>
        static LuaState StartLua()
        {
            var lua = UiTests.StartLua();
            Drain(lua, "GetInput");
            return lua;
        }

        /// <summary>
        /// Returns the getter's results as 'counts|values', with numbers formatted by %g; a getter
        /// that fills and returns nothing gives '|'.
        /// </summary>
        static string Drain(LuaState lua, string getter) => UiTests.Drain(lua, getter);

        /// <summary>
        /// Passing RectTransform first to the GameObject constructor makes the transform a
        /// RectTransform, so the cast holds. Parenting with worldPositionStays false keeps local
        /// values, and a null parent leaves a root object. The size is set after parenting.
        /// </summary>
        static RectTransform Rect(string name, Transform parent, float w, float h, params System.Type[] more)
        {
            var rt = (RectTransform)new GameObject(name, more.Prepend(typeof(RectTransform)).ToArray()).transform;
            rt.SetParent(parent, false);
            rt.sizeDelta = new Vector2(w, h);
            return rt;
        }

        /// <summary>
        /// A pointer event with no EventSystem, carrying only a position and a horizontal delta;
        /// the joystick test below uses the delta as the length of a move.
        /// </summary>
        static PointerEventData Pointer(float x, float y, float dx = 0) => new PointerEventData(null) { position = new Vector2(x, y), delta = new Vector2(dx, 0) };

        [Fact]
        public void ScrollControllersGridTheirChildrenAndDropInactiveOnes()
        {
            GameHost.Boot();
            // vertical: a 200-wide grid in 100-wide cells (2 columns), rows as high as their first item; first at top
            var vPanel = Rect("VPanel", null, 300, 200, typeof(ScrollRect));
            var vGrid = Rect("Grid", vPanel, 200, 0);
            var ver = vGrid.gameObject.AddComponent<VerScrollCtrl>();
            ver.CellSize = new Vector2(100, 50); ver.AutoCleanUnActive = true; ver.FirstAtTop = true;
            var v = Enumerable.Range(0, 3).Select(i => Rect("v" + i, vGrid, 10, 40)).ToArray();
            Rect("off", vGrid, 10, 40).gameObject.SetActive(false); // inactive: destroyed, then the grid lays out again
            // horizontal: a 100-high grid in 50-high cells (2 rows), columns as wide as their first item; last at right
            var hPanel = Rect("HPanel", null, 300, 200, typeof(ScrollRect));
            var hGrid = Rect("Grid", hPanel, 0, 100);
            var hor = hGrid.gameObject.AddComponent<HorScrollCtrl>();
            hor.CellSize = new Vector2(0, 50); hor.LastAtRight = true;
            var h = Enumerable.Range(0, 3).Select(i => Rect("h" + i, hGrid, 60, 10)).ToArray();
            GameHost.Step(2);

            // Three children remain once the inactive one is gone. Columns sit at 50 and 150, the
            // centres of 100-wide cells. Rows are 40 high, taken from the first item, so their
            // centres are -20 and -60. The third item is widened to the 100 cell.
            Assert.Equal(3, vGrid.childCount);
            Assert.Equal(new[] { new Vector2(50, -20), new Vector2(150, -20), new Vector2(50, -60) }, v.Select(c => c.anchoredPosition));
            Assert.Equal(100f, v[2].sizeDelta.x);
            Assert.Equal((80f, 60f), (vGrid.sizeDelta.y, vGrid.anchoredPosition.y)); // 2 rows; (200 - 80) / 2 from the top
            Assert.False(vPanel.GetComponent<ScrollRect>().enabled); // all fit: no scrolling
            // Rows sit at -25 and -75, the centres of 50-high cells. Columns are 60 wide, taken
            // from the first item, so their centres are 30 and 90. The grid is 120 wide, placed at
            // (300 - 120) / 2 = 90, and the third item is made 50 high.
            Assert.Equal(new[] { new Vector2(30, -25), new Vector2(30, -75), new Vector2(90, -25) }, h.Select(c => c.anchoredPosition));
            Assert.Equal(50f, h[2].sizeDelta.y);
            Assert.Equal((120f, 90f), (hGrid.sizeDelta.x, hGrid.anchoredPosition.x));

            for (int i = 0; i < 4; i++) Rect("more" + i, vGrid, 10, 100); // a new row of 100, another of 100: too high
            GameHost.Step(1);
            // Seven children in two columns make four rows, each as high as its first item: 40
            // (v0), 40 (v2), 100 and 100, which is 280. That is more than the panel's 200, so
            // scrolling turns on.
            Assert.Equal(280f, vGrid.sizeDelta.y);
            Assert.True(vPanel.GetComponent<ScrollRect>().enabled);
            h[2].sizeDelta = new Vector2(300, 10); hor.NeedRef = true; // wider than the panel: asked to lay out again
            GameHost.Step(1);
            // The two columns are now 60 wide (from h0) and 300 wide (from the widened h2), 360 in
            // all, wider than the 300 panel.
            Assert.Equal(360f, hGrid.sizeDelta.x);
            Assert.True(hPanel.GetComponent<ScrollRect>().enabled);
        }

        [Fact]
        public void RectTransformHelperMovesPivotAndAnchorsKeepingTheRectInPlace()
        {
            GameHost.Boot();
            var canvas = Rect("Canvas", null, 200, 100, typeof(Canvas));
            var rt = Rect("Box", canvas, 50, 20);
            rt.anchoredPosition = new Vector2(10, 5);
            var before = new Vector3[4]; rt.GetWorldCorners(before);
            var after = new Vector3[4];

            // Moving the pivot from the centre to the top-left shifts the anchored position by the
            // pivot change times the size: 10 + (0 - 0.5) * 50 = -15 and 5 + (1 - 0.5) * 20 = 15.
            // The corners stay where they were.
            RectTransformHelper.SetPivotSmart(rt, new Vector2(0, 1), true);
            rt.GetWorldCorners(after);
            Assert.Equal(before, after);
            Assert.Equal(new Vector2(-15, 15), rt.anchoredPosition);
            RectTransformHelper.SetAnchorSmart(rt, Vector2.zero, new Vector2(1, 1)); // stretched over the parent, same place
            rt.GetWorldCorners(after);
            Assert.Equal(before, after);
            // The box spans x -15..35 and y -5..15 inside a parent of -100..100 by -50..50. That
            // gives offsetMin (-15 + 100, -5 + 50) = (85, 45) and offsetMax (35 - 100, 15 - 50) =
            // (-65, -35).
            Assert.Equal((new Vector2(85, 45), new Vector2(-65, -35)), (rt.offsetMin, rt.offsetMax));
            RectTransformHelper.SetMargin(rt, RectTransformHelper.MARGIN.TOP, 5);
            RectTransformHelper.SetMargin(rt, RectTransformHelper.MARGIN.LEFT, 7);
            // A margin sets the offset of one side only: top 5 becomes offsetMax.y -5 and left 7
            // becomes offsetMin.x 7, while the other two values keep what they had.
            Assert.Equal((new Vector2(7, 45), new Vector2(-65, -5)), (rt.offsetMin, rt.offsetMax));

            var lone = Rect("Lone", null, 50, 20); // no parent: not smart; the value is clamped to 0..1
            RectTransformHelper.SetAnchorSmart(lone, 1.5f, 0, true, true);
            // 1.5 is clamped to 1 and lands in anchorMax.x; y keeps its default of 0.5, and the
            // size stays 50 by 20.
            Assert.Equal((new Vector2(1, 0.5f), new Vector2(50, 20)), (lone.anchorMax, lone.sizeDelta));
        }

        [Fact]
        public void ResProgressAnimatesTheBarAndItsEffectFrameByFrame()
        {
            GameHost.Boot();
            var root = new GameObject("Loading", typeof(RectTransform), typeof(daldarel.res.ResProgress));
            var panel = Rect("Panel", root.transform, 0, 0);
            var bar = Rect("ProgressBar_lol", panel, 100, 10, typeof(KProgressBar));
            Rect("Fill", bar, 100, 10, typeof(Image));
            bar.gameObject.SetActive(false);
            var fx = Rect("Container_LoadingEffect", panel, 0, 0);
            fx.anchoredPosition = new Vector2(0, 7);
            Rect("Container_Start", panel, 0, 0).anchoredPosition = new Vector2(-100, 0);
            Rect("Container_End", panel, 0, 0).anchoredPosition = new Vector2(100, 0);
            Rect("MsgTitle", panel, 0, 0, typeof(Text)); Rect("MsgContent", panel, 0, 0, typeof(Text));
            var rp = root.GetComponent<daldarel.res.ResProgress>();
            rp.SetProgress(50, true); // before Start: ignored
            Assert.False(bar.gameObject.activeSelf);
            // After one frame the component takes progress.
            GameHost.Step(1);

            rp.SetProgress(30, true);
            Assert.True(bar.gameObject.activeSelf);
            // Set at once to 30, the effect moves 30% of the way from Start (-100) to End (100):
            // -100 + 0.3 * 200 = -40. It keeps its own y of 7.
            Assert.Equal((30, -40f, 7f), (bar.GetComponent<KProgressBar>().Percent, Mathf.Round(fx.anchoredPosition.x), fx.anchoredPosition.y));
            rp.SetProgress(33); // one step a frame
            GameHost.Step(2);
            // Two frames from 30 toward 33 bring it to 32.
            Assert.Equal(32, bar.GetComponent<KProgressBar>().Percent);
            rp.SetProgress(31); // a new target: the old one at once (33), then walks back
            GameHost.Step(10);
            // Going from 33 back to 31 uses two of the ten frames, and then it stays. The effect
            // sits at -100 + 0.31 * 200 = -38.
            Assert.Equal((31, -38f), (bar.GetComponent<KProgressBar>().Percent, Mathf.Round(fx.anchoredPosition.x)));
            rp.SetTipsContent("t", "c");
            // SetTipsContent writes its second argument into MsgContent.
            Assert.Equal("c", panel.Find("MsgContent").GetComponent<Text>().text);
        }

        [Fact]
        public void CanvasAndBackgroundFitTheScreen()
        {
            GameHost.Boot();
            // The screen size is saved here and restored in finally, because later tests run on
            // the same screen.
            int w = Screen.width, hgt = Screen.height;
            try
            {
                // A new canvas is made for each resolution. Its match value is read without
                // stepping a frame, so the adjuster sets it as the component is added.
                GameObject Canvas()
                {
                    var go = new GameObject("Canvas", typeof(CanvasScaler));
                    go.GetComponent<CanvasScaler>().referenceResolution = new Vector2(960, 640);
                    go.AddComponent<AspectAdjuster>();
                    return go;
                }
                Screen.SetResolution(1280, 720, false); // wider than 3:2: match the height
                Assert.Equal(1f, Canvas().GetComponent<CanvasScaler>().matchWidthOrHeight);
                Screen.SetResolution(800, 800, false); // narrower: match the width
                Assert.Equal(0f, Canvas().GetComponent<CanvasScaler>().matchWidthOrHeight);

                Screen.SetResolution(1920, 960, false);
                var bg = new GameObject("Bg", typeof(AlignToScreen));
                bg.transform.localScale = new Vector3(1, 2, 3);
                GameHost.Step(2);
                // 1920 / 960 = 2 on x and 960 / 640 = 1.5 on y turn the scale (1, 2, 3) into (2,
                // 3, 3); z is left alone.
                Assert.Equal(new Vector3(2, 3, 3), bg.transform.localScale); // scaled once from 960x640, then off
                Assert.False(bg.GetComponent<AlignToScreen>().enabled);
            }
            finally { Screen.SetResolution(w, hgt, false); }
        }

        /// <summary>
        /// Exposes the protected OnPopulateMesh so the test can count the vertices and indices that
        /// ImageNoTex builds.
        /// </summary>
        class Mesh : ImageNoTex { public VertexHelper Build() { var vh = new VertexHelper(); OnPopulateMesh(vh); return vh; } }

        [Fact]
        public void ImagesAndTextsThroughTheirWrappers()
        {
            var lua = ResTests.StartLuaMain();
            // A unique temporary PNG, 4 by 2, so that separate runs do not share a file.
            var file = Path.Combine(Path.GetTempPath(), "uim-" + System.Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(file, new Texture2D(4, 2).EncodeToPNG());
            var img = new GameObject("Img", typeof(RectTransform)).AddComponent<ImageWrapper>();
            var img2 = new GameObject("Img2", typeof(RectTransform)).AddComponent<ImageWrapper>();
            lua["img"] = img; lua["img2"] = img2; lua["file"] = file;
            lua.doString("img:LoadImage(file) img2:LoadImage(file)"); // a local file, asked twice at once
            // Both loads of the same file must finish within 60 frames.
            Assert.True(GameHost.StepUntil(() => img.sprite != null && img2.sprite != null, 60));
            var none = new GameObject("None", typeof(RectTransform)).AddComponent<ImageWrapper>();
            none.LoadImage(file + ".missing"); // no such file, no such site: no sprite
            GameHost.Step(30);
            Assert.Null(none.sprite);

            var quad = new GameObject("Quad", typeof(RectTransform)).AddComponent<Mesh>();
            quad.rectTransform.sizeDelta = new Vector2(10, 4);
            quad.Initialize();
            Assert.Equal(0, quad.Build().currentVertCount); // no colour asked: nothing drawn
            quad.NeedColor = true;
            // Four vertices and six indices make one quad of two triangles, and building it twice
            // gives the same counts.
            Assert.Equal((4, 6), (quad.Build().currentVertCount, quad.Build().currentIndexCount));

            var text = new GameObject("Text", typeof(RectTransform)).AddComponent<TextWrapper>();
            text.font = new Font("f"); text.fontSize = 20;
            lua["text"] = text;
            string Width() => (string)lua.doString("return string.format('%g,%g', text:GetPreferredWidth(), text:GetPreferredHeight())");
            Assert.Equal("0,0", Width()); // no text yet
            text.text = "ab";
            var ab = Width().Split(',').Select(float.Parse).ToArray();
            text.text = "abcd";
            // With this font, twice the characters give twice the width at the same height.
            Assert.Equal($"{2 * ab[0]:g},{ab[1]:g}", Width());
            // Without nonzero sizes the doubling check would pass trivially, since 2 * 0 is 0.
            Assert.True(ab[0] > 0 && ab[1] > 0);

            var agent = new GameObject("Sprites").AddComponent<SpritesAgent>();
            var tex = new Texture2D(2, 2);
            agent.sprites = new Object[] { new Texture2D(1, 1) { name = "tex" }, Sprite.Create(tex, new UnityEngine.Rect(0, 0, 2, 2), Vector2.zero) };
            agent.sprites[1].name = "star";
            // The lookup is by name and returns the stored object itself.
            Assert.Same(agent.sprites[1], agent.GetSprite("star"));
            Assert.Null(agent.GetSprite("tex")); // not a sprite
            Assert.Null(agent.GetSprite("moon"));
        }

        [Fact]
        public void JoystickPartsShowTheirStateAndSendEventsToLua()
        {
            var lua = StartLua();
            new GameObject("Main Camera", typeof(Camera));
            // Only one InputMgr is made, since an earlier test may have left one.
            if (InputMgr.Instance == null) new GameObject("InputMgr", typeof(InputMgr));
            var js = Rect("Joystick", null, 200, 200, typeof(ETCJoystick), typeof(JoystickDirection), typeof(JoystickState), typeof(JoystickEventReveiver));
            var thumb = Rect("Thumb", js, 10, 10, typeof(Image));
            GameObject Part(string n) { var go = new GameObject(n); go.SetActive(false); return go; }
            var dir = js.GetComponent<JoystickDirection>(); dir.direction = Part("Arrow"); dir.background = Part("Bg");
            var state = js.GetComponent<JoystickState>(); state.move = Part("Move");
            var btn = Rect("Up", js, 20, 20).gameObject.AddComponent<JoystickBtn>();
            btn.down = Part("Down"); btn.select = Part("Select"); btn.dir = new Vector2(0, 1);
            // One frame lets the parts set their idle look, with the thumb at half alpha.
            GameHost.Step(1);
            Assert.Equal(0.5f, thumb.GetComponent<Image>().color.a);

            btn.OnPointerDown(Pointer(0, 0));
            Assert.True(btn.down.activeSelf && btn.select.activeSelf);
            btn.OnDrag(Pointer(100, 0, 5)); // on to the joystick: a move right
            Assert.True(!btn.down.activeSelf && dir.direction.activeSelf && dir.background.activeSelf && state.move.activeSelf);
            Assert.Equal(1f, thumb.GetComponent<Image>().color.a);
            Assert.Equal(1f, dir.direction.transform.up.x, 3); // the arrow points along the move, right
            btn.OnPointerUp(Pointer(100, 0, 5)); // released while moving: the end, the selection stays
            Assert.True(btn.select.activeSelf && !dir.direction.activeSelf && !state.move.activeSelf);
            Assert.Equal(0.5f, thumb.GetComponent<Image>().color.a);
            // the button's start and its up (0,1); the joystick's start, its move (world right, 5 long), its end; the button's end
            Assert.Equal("0,6|200,201,0,1,0,200,201,5,0,0,202,202", Drain(lua, "GetInput"));
            btn.OnPointerDown(Pointer(0, 0));
            btn.OnPointerUp(Pointer(0, 0)); // released in place: the selection goes; the joystick was not touched: no end
            Assert.False(btn.select.activeSelf);
            // Only the button's own start and its up direction (0,1) are queued this time.
            Assert.Equal("0,2|200,201,0,1,0", Drain(lua, "GetInput"));

            var etc = js.GetComponent<ETCJoystick>();
            etc.visible = false; // a hidden joystick reports nothing
            etc.OnDrag(Pointer(0, 100));
            // '|' means no counts and no values, so the drag added nothing.
            Assert.Equal("|", Drain(lua, "GetInput"));
            etc.visible = true;
            // Destroy takes effect at the end of the frame, so a step is needed before the next
            // drag.
            Object.Destroy(js.gameObject); // its receiver unbinds it from InputMgr
            GameHost.Step(1);
            etc.OnDrag(Pointer(0, 100));
            etc.OnPointerUp(Pointer(0, 0));
            Assert.Equal("|", Drain(lua, "GetInput"));
        }

        [Fact]
        public void SkillDirStretchesItsMiddleAndPointerUpFires()
        {
            GameHost.Boot();
            var go = new GameObject("Dir3").AddComponent<SkillDir3>();
            // Each piece is one unit long along z: Top sits at 2, Mid at 1 and Bottom at 0.
            Transform Piece(string n, float z, float len)
            {
                var p = new GameObject(n, typeof(BoxCollider));
                p.GetComponent<BoxCollider>().size = new Vector3(1, 1, len);
                p.transform.SetParent(go.transform, false);
                p.transform.localPosition = new Vector3(0, 0, z);
                return p.transform;
            }
            Transform top = Piece("Top", 2, 1), mid = Piece("Mid", 1, 1), bottom = Piece("Bottom", 0, 1);
            go.top = top.gameObject; go.mid = mid.gameObject; go.bottom = bottom.gameObject;
            go.Init();
            go.SetLength(7); // 4 more than the 3 pieces: the middle 5 times as long
            // Length 7 less the three unit pieces leaves 4, so the middle is 1 + 4 = 5 long. It is
            // centred at 0.5 + 5 / 2 = 3, and the top sits just past it at 6.
            Assert.Equal((new Vector3(1, 1, 5), new Vector3(0, 0, 6), new Vector3(0, 0, 3)), (mid.localScale, top.localPosition, mid.localPosition));
            go.SetLength(5);
            // At length 5 the middle is 1 + 2 = 3 long and the top sits at 1 + 3 = 4.
            Assert.Equal((new Vector3(1, 1, 3), new Vector3(0, 0, 4)), (mid.localScale, top.localPosition));
            go.SetLength(0); // shorter than the ends: the middle shrinks to nothing
            // The top then sits at 1, right after the bottom.
            Assert.Equal((new Vector3(1, 1, 0), new Vector3(0, 0, 1)), (mid.localScale, top.localPosition));

            var up = new GameObject("Key", typeof(PointerUpHandle)).GetComponent<PointerUpHandle>();
            int n = 0;
            up.onPointerUp.AddListener(() => n++);
            // It fires on every up, whatever the position, so two ups give two calls.
            up.OnPointerUp(Pointer(0, 0)); up.OnPointerUp(Pointer(1, 1));
            Assert.Equal(2, n);
        }

        [Fact]
        public void ListItemsCloneResourcesOfTheTemplate()
        {
            var lua = StartLua();
            var list = Rect("List", null, 100, 100).gameObject.AddComponent<KList>();
            var template = Rect("Template", list.transform, 100, 40);
            var icon = Rect("Icon", template, 10, 10);
            Rect("Star", icon, 5, 5).gameObject.SetActive(false); // a resource items show on demand
            Rect("Badge", template, 5, 5).gameObject.SetActive(false);
            lua["list"] = list;
            // GetItemAt(1) here and ItemList[1] below name the same item, so indices start at 0.
            // Paths such as 'Icon/Star' are relative to the template.
            lua.doString("list:CreateItems(2, 0) local item = list:GetItemAt(1) star, badge, moon = item:GetResourceClone('Icon/Star'), item:GetResourceClone('Badge'), item:GetResourceClone('Moon')");
            var item = list.ItemList[1].transform;
            var star = ((GameObjectWrapper)lua["star"]).go;
            // The clone is active although the template's Star is hidden. It keeps the name Star
            // with no (Clone) suffix and is parented under the item's own Icon.
            Assert.True(star.activeSelf && star.name == "Star" && star.transform.parent == item.Find("Icon"));
            Assert.Equal(item, ((GameObjectWrapper)lua["badge"]).transform.parent);
            Assert.Null(lua["moon"]); // not in the template
            Assert.Equal(2, list.ItemList[1].transform.Find("Icon").childCount); // the item's own hidden star and the clone
            // The first item got no clone, so its Icon holds only its own hidden Star.
            Assert.Equal(1, list.ItemList[0].transform.Find("Icon").childCount);
        }
    }
}
