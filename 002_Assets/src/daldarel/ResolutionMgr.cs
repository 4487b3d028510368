/*
 * Lowers the 3D scene's rendering resolution, or the whole screen's, through static helpers.
 * SetSceneResolution points the main camera at a smaller temporary RenderTexture. The UI camera
 * then draws it back over the screen on a quad at its far plane, using a command buffer that runs
 * after image effects; scale 1 undoes this. SetScreenResolution instead scales the screen size
 * read when the class was first used. Cameras, material and quad are fetched or built once in
 * Init, which each setter runs on first use.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace daldarel
{
    /// <summary>
    /// 管理分辨率、亮度
    /// </summary>
    public class ResolutionMgr
    {
        static Camera mainCam = null;
        static Camera uiCam = null;

        static RenderTexture renderTexture = null;
        static CommandBuffer commandBuffer = null;
        static Material material = null;
        static Mesh screenQuad = null;

        static float sceneScale = 1f;

        static bool isInit = false;
        /// <summary>
        /// Read once at static initialisation, so later SetResolution calls scale from this size
        /// and not from the current one.
        /// </summary>
        static int oriScreenWidth = UnityEngine.Screen.width;
        static int oriScreenHeight = UnityEngine.Screen.height;

        public static float Scale { get{ return sceneScale; } }

        // 玩家设置亮度
        static float curBriness = -2;

        static bool isEmulator = false;

        public static void Init()
        {
            isInit = true;            

            sceneScale = 1;
            
            mainCam = DaldarelGlobal.GetMainCamera();
            uiCam = daldarel.res.ResMgr.GetUICam();

            commandBuffer = new CommandBuffer();
            commandBuffer.name = "SetResolution";
            material = daldarel.res.ResMgr.GetMaterial("Materials/SceneUI");

            CreateScreenQuad();

            GetBrightness();
        }

        public static void GetBrightness()
        {
        }

        static void CreateScreenQuad()
        {
            if (screenQuad == null)
            {
                screenQuad = new Mesh();

                Vector3[] vertices = new Vector3[4];
                // Corners are projected at the far clip plane, so the quad lies behind anything
                // nearer to the UI camera.
                float far = uiCam.farClipPlane;
                vertices[0] = uiCam.ScreenToWorldPoint(new Vector3(0f, 0f, far));
                vertices[1] = uiCam.ScreenToWorldPoint(new Vector3(0f, uiCam.pixelHeight, far));
                vertices[2] = uiCam.ScreenToWorldPoint(new Vector3(uiCam.pixelWidth, uiCam.pixelHeight, far));
                vertices[3] = uiCam.ScreenToWorldPoint(new Vector3(uiCam.pixelWidth, 0f, far));

                // UVs map each corner to the matching texture corner: 0 bottom-left, 1 top-left, 2
                // top-right, 3 bottom-right; triangles 0-1-2 and 2-3-0 cover the rectangle.
                Vector2[] uv = new Vector2[4];
                uv[0] = new Vector2(0, 0);
                uv[1] = new Vector2(0, 1);
                uv[2] = new Vector2(1, 1);
                uv[3] = new Vector2(1, 0);

                screenQuad.vertices = vertices;
                screenQuad.uv = uv;

                int[] triangles = new int[6];
                triangles[0] = 0;
                triangles[1] = 1;
                triangles[2] = 2;
                triangles[3] = 2;
                triangles[4] = 3;
                triangles[5] = 0;
                screenQuad.triangles = triangles;
            }
        }

        static Vector2 oldSize = new Vector2(0, 0);
        /// <summary>
        /// 设置3D场景的渲染分辨率
        /// </summary>
        /// <param name="scale">0~1</param>
        public static void SetSceneResolution(float scale)
        {
            if (!isInit)
                Init();
            // Accepts scales in (0, 1.01]; anything else is ignored.
            if (scale <= 0 || scale > 1.01)
                return;
            if (sceneScale == scale)
                return;
            if (mainCam == null || uiCam == null || material == null)
                return;
            // The main camera's pixel size is captured on the first resize and reused, since once
            // it targets a texture the camera reports that texture's smaller size.
            if (oldSize.x == 0)
                oldSize = new Vector2(mainCam.pixelWidth, mainCam.pixelHeight);
            sceneScale = scale;
            if (scale == 1)
            {
                ResetSceneResolution();
                return;
            }
            if (renderTexture != null)
            {
                RenderTexture.ReleaseTemporary(renderTexture);
                uiCam.RemoveCommandBuffer(CameraEvent.AfterImageEffects, commandBuffer);
                commandBuffer.Clear();
            }
            // Example: a 1920x1080 camera at scale 0.5 renders into a 960x540 texture with a
            // 24-bit depth buffer.
            int width = (int)(oldSize.x * scale);
            int height = (int)(oldSize.y * scale);
            renderTexture = RenderTexture.GetTemporary(width, height, 24, RenderTextureFormat.ARGB32);
            mainCam.targetTexture = renderTexture;
            material.SetTexture("_MainTex", renderTexture);
            commandBuffer.DrawMesh(screenQuad, Matrix4x4.identity, material);
            uiCam.AddCommandBuffer(CameraEvent.AfterImageEffects, commandBuffer);
        }

        static void ResetSceneResolution()
        {
            if (renderTexture != null)
            {
                // Detaches the camera before releasing, so it renders to the screen again rather
                // than into a released texture.
                mainCam.targetTexture = null;
                uiCam.RemoveCommandBuffer(CameraEvent.AfterImageEffects, commandBuffer);
                commandBuffer.Clear();
                RenderTexture.ReleaseTemporary(renderTexture);
                renderTexture = null;
            }
        }

        /// <summary>
        /// 设置游戏分辨率
        /// </summary>
        /// <param name="scale">0~1</param>
        public static void SetScreenResolution(float scale)
        {
            if (!isInit)
                Init();
            if (scale <= 0 || scale > 1.01)
                return;
            int width = (int)(oriScreenWidth * scale);
            int height = (int)(oriScreenHeight * scale);
            // Example: an original 1280x720 screen at 0.75 becomes 960x540, in full screen.
            UnityEngine.Screen.SetResolution(width, height, true);
        }

        public static bool IsEmulator()
        {
            return false;
        }

        /// <summary>
        /// 设置设备亮度
        /// </summary>
        /// <param name="brightness">0~1</param>
        public static void SetScreenBrightness(float brightness)
        {
            if (!isInit)
                Init();
        }

        public static void ResetBrightness()
        {
        }

        static void SetBrightnessAndroid(float brightness)
        {
            AndroidJavaObject Activity = null;
            AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            Activity = player.GetStatic<AndroidJavaObject>("currentActivity");                        
            // Window attributes are changed on the Android UI thread via runOnUiThread: read from
            // the window, screenBrightness set to the value, then written back with setAttributes.
            Activity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
            {
                AndroidJavaObject layout = null;
                AndroidJavaObject window = Activity.Call<AndroidJavaObject>("getWindow");
                layout = window.Call<AndroidJavaObject>("getAttributes");
                layout.Set("screenBrightness", brightness);
                window.Call("setAttributes", layout);
            }));
        }

        static void SetBrightnessIOS(float brightness)
        {
        }

    }
}
