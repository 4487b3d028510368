// CameraFollow jobs: orbit, zoom, capture to file with its thumbnail. No Lua binding reaches CameraFollow: the game's code calls it.
using System.IO;
using daldarel;
using daldarel.res;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CamMoreTests
    {
        /// <summary>
        /// The camera object carries Camera, Kino.Bokeh and CameraFollow and is tagged
        /// "MainCamera". One frame is stepped after InitWithPlayer so every test starts from a
        /// camera the follow has already placed.
        /// </summary>
        static CameraFollow MainCamera()
        {
            var cam = new GameObject("Main Camera", typeof(Camera), typeof(Kino.Bokeh), typeof(CameraFollow));
            cam.tag = "MainCamera";
            var cf = cam.GetComponent<CameraFollow>();
            cf.InitWithPlayer(new GameObject("Player").transform, false);
            GameHost.Step(1);
            return cf;
        }

        /// <summary>
        /// Passes once rotation, slant and distance from GetCameraInfo are all within 0.2 of the
        /// wanted triple, tried for up to 300 frames. For example (180, 18.1, 7.1) against (180,
        /// 18, 7) is off by about 0.14 and passes.
        /// </summary>
        static bool Settles(CameraFollow cf, Vector3 rotSlantDist) => GameHost.StepUntil(() => (cf.GetCameraInfo() - rotSlantDist).magnitude < 0.2f, 300);

        // Zoom pushes the camera in (distance, slant, far plane, depth of field) up to its limit; orbit turns it, the slant kept
        // within 15..80; a push below the threshold does nothing; the view kept before the zoom comes back.
        [Fact]
        public void CameraZoomsAndOrbitsAroundThePlayer()
        {
            GameHost.Boot();
            var cf = MainCamera();
            var cam = cf.GetComponent<Camera>();
            // The event count is taken before the push, so only events raised from here on are
            // searched.
            var hmod = EventCenter.cameraEvents.Count;
            cf.PushCamera(0.5f);                      // 0.875 + 0.5, clamped to 1
            Assert.True(Settles(cf, new Vector3(180, 18, 7)), cf.GetCameraInfo().ToString());
            Assert.Equal(900, cam.farClipPlane);
            Assert.True(cf.IsNeedHMod());
            Assert.Contains("Camera_HMod", EventCenter.cameraEvents.GetRange(hmod, EventCenter.cameraEvents.Count - hmod));
            // The camera sits behind the pivot. The offset (0, 0, -distance) is turned by slant 18
            // about x and rotation 180 about y, then raised 1.8.
            Assert.True((cf.transform.position - (cf.cameraPivot.position + Quaternion.Euler(18, 180, 0) * new Vector3(0, 0, -cf.distance) + new Vector3(0, 1.8f, 0))).magnitude < 0.01f);
            // A push of -0.003 is below the threshold and must leave the desired distance at 7.
            cf.PushCamera(-0.003f);
            GameHost.Step(5);
            Assert.Equal(7, cf.desiredDistance, 3);

            // A slant of 100 is past the 15..80 range and settles at 80.
            cf.SetCameraInfo(90, 100, 1);
            Assert.True(Settles(cf, new Vector3(90, 80, 7)), cf.GetCameraInfo().ToString());
            cf.SetCameraInfo(270, 30, 0);             // scale 0: the distance kept before the zoom
            Assert.True(Settles(cf, new Vector3(270, 30, 25)), cf.GetCameraInfo().ToString());
            Assert.False(cf.IsNeedHMod());
            Assert.Equal(500, cam.farClipPlane);

            cf.ResumeCameraInfo();
            // The view kept before the zoom returns: rotation 180, slant 40, distance 25.
            Assert.True(Settles(cf, new Vector3(180, 40, 25)), cf.GetCameraInfo().ToString());
        }

        // The UI capture is cut (or taken whole) and written under streamingAssetsPath with a scaled thumbnail; with nothing
        // captured yet nothing is written. The main camera's capture goes to a RawImage.
        [Fact]
        public void CapturesAreWrittenToFileWithAThumbnail()
        {
            GameHost.Boot();
            var cf = MainCamera();
            // Nothing has been captured yet, so sharing gives an empty string, saving gives false
            // and no file is written.
            Assert.Equal("", cf.ShareCapturedFrame("early.jpg", "", 1, 0, 0, 0, 0));
            Assert.False(cf.SaveCapturedFrame("early.jpg"));
            Assert.False(File.Exists(cf.GetPath("early.jpg")));

            var done = EventCenter.cameraEvents.Count;
            ResMgr.UICam = new GameObject("UICam", typeof(Camera)).GetComponent<Camera>();
            cf.CaptureFrameUI();
            // The UI render texture takes the full screen size.
            Assert.Equal(new[] { Screen.width, Screen.height }, new[] { cf.uiRt.width, cf.uiRt.height });
            var ui = new Texture2D(8, 4);                // what the UI drew: red on the left, blue on the right
            for (int x = 0; x < 8; x++) for (int y = 0; y < 4; y++) ui.SetPixel(x, y, x < 4 ? Red : Blue);
            Graphics.Blit(ui, cf.uiRt);

            // A cut of zero width and height takes the frame whole. The result is the shot path
            // and the thumbnail path joined by ';'.
            var r = cf.ShareCapturedFrame("shot.jpg", "thumb.jpg", 0.25f, 0, 0, 0, 0).Split(';');
            Assert.Equal(new[] { cf.GetPath("shot.jpg"), cf.GetPath("thumb.jpg") }, r);
            Assert.StartsWith(Application.persistentDataPath, r[0]);
            var shot = Load(r[0]);
            Assert.Equal(new[] { Screen.width, Screen.height }, new[] { shot.width, shot.height });
            var thumb = Load(r[1]);
            Assert.Equal(new[] { 320, 180 }, new[] { thumb.width, thumb.height });
            Assert.Equal(Red, thumb.GetPixels32()[0]);
            // Pixel 0 and pixel 319 are the two ends of the first row, so the scaled thumbnail
            // keeps red on the left and blue on the right.
            Assert.Equal(Blue, thumb.GetPixels32()[319]);

            // The cut starts at half the screen width, so it lies wholly in the blue half. With no
            // thumbnail name only the shot path comes back.
            Assert.Equal(cf.GetPath("cut.jpg"), cf.ShareCapturedFrame("cut.jpg", "", 1, Screen.width / 2, 10, 40, 20));
            var cut = Load(cf.GetPath("cut.jpg"));
            Assert.Equal(new[] { 40, 20 }, new[] { cut.width, cut.height });
            Assert.All(cut.GetPixels32(), c => Assert.Equal(Blue, c));

            cf.CaptureFrame();
            var raw = new GameObject("Shot", typeof(RectTransform), typeof(UnityEngine.UI.RawImage));
            Assert.True(cf.ApplyCapturedFrameToUi(raw));
            Assert.Same(cf.capRt, raw.GetComponent<UnityEngine.UI.RawImage>().texture);
            // The UI capture and the main camera capture each raise exactly one CaptureDone.
            Assert.Equal(new[] { "CaptureDone", "CaptureDone" }, EventCenter.cameraEvents.GetRange(done, EventCenter.cameraEvents.Count - done));
        }

        static readonly Color32 Red = new Color32(255, 0, 0, 255), Blue = new Color32(0, 0, 255, 255);

        static Texture2D Load(string path)
        {
            var t = new Texture2D(1, 1);
            Assert.True(t.LoadImage(File.ReadAllBytes(path)));
            return t;
        }
    }
}
