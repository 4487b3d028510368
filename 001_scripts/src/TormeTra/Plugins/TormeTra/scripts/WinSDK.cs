/*
 * Initializes a native Windows library from Unity in a fixed order and reports the outcome through
 * OnInit. InitOnUI checks the Lua state pointer and reads the Lua library name from
 * GarnorexWinConfig by reflection. It then initializes COM, loads that external Lua library,
 * passes the config and WebView2 paths, and finally calls LuaInit. LuaInit finds this process's
 * top-level window through EnumWindows and the static ptrWnd, which EnumWindowsProc fills. It
 * hands that window, the Lua state and the app version to the native init. Codes are -1 for a zero
 * pointer, -2 for either Lua failure, and 0 for success.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;
using AOT;
using System.Diagnostics;
using System.Text;

namespace TormeTra
{
    public sealed class WinSDK : ITormeTra
    {
        /// <summary>
        /// The runtime resolves this name to tormetra.dll on Windows for every import that uses it.
        /// </summary>
        private const string EJOYDLL = "tormetra";

        /// <summary>
        /// GarnorexLogProc maps 0, 1 and 2 to E, W and I; 3 and any other value map to D.
        /// </summary>
        public enum TORMETRA_LOG_LEVEL : uint
        {
            ELL_ERROR = 0,
            ELL_WARN = 1,
            ELL_INFO = 2, // just for internal use for sdk intializing, do not use this level to print log at runtime.
            ELL_DEBUG = 3,
        };

        /// <summary>
        /// Returning false from this callback stops EnumWindows.
        /// </summary>
        public delegate bool WNDENUMPROC(IntPtr hwnd, uint lParam);

        /// <summary>
        /// The message arrives as a byte pointer with an explicit length and is decoded by hand in
        /// GarnorexLogProc.
        /// </summary>
        public delegate void GARNOREX_LOG_CALLBACK_FUNC(WinSDK.TORMETRA_LOG_LEVEL level, [MarshalAs(UnmanagedType.LPStr)] IntPtr message, Int32 size);


        /// <summary>
        /// The name is marshalled as UTF-16; InitOnUI treats a return of 0 as failure.
        /// </summary>
        [DllImport(EJOYDLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]

        private static extern int tormetra_init_external_lua(string luadll_name);


        //
        // 摘要:
        //     初始化Unity SDK @lua_state lua状态机指针 @hwnd windows窗口句柄指针 @version 当前版本 @initargs 初始化参数
        //
        // 参数:
        //   lua_state:
        [DllImport(EJOYDLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int tormetra_init_safe([MarshalAs(UnmanagedType.U8)] IntPtr lua_state, [MarshalAs(UnmanagedType.U8)] IntPtr hwnd, [MarshalAs(UnmanagedType.BStr)] string version, [MarshalAs(UnmanagedType.BStr)] string initargs);

        //
        // 摘要:
        //     自定义sdkconfig文件路径
        //
        // 参数:
        //   sdkconfig_path:
        //
        [DllImport(EJOYDLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern void tormetra_set_sdkconfig_path([MarshalAsAttribute(UnmanagedType.LPUTF8Str)] string sdkconfig_path);


        //
        // 摘要:
        //     设置WebView路径
        //
        // 参数:
        //   webview_path:
        //
        [DllImport(EJOYDLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern void tormetra_set_webview_path([MarshalAsAttribute(UnmanagedType.LPUTF8Str)] string webview_path);

        //
        // 摘要:
        //     设置日志回调
        //
        // 参数:
        //   lpEnumFun:
        //
        [DllImport(EJOYDLL, SetLastError = true)]
        public static extern void tormetra_register_log_callback(WinSDK.GARNOREX_LOG_CALLBACK_FUNC lpEnumFun);

        /// <summary>
        /// Returns an HRESULT: S_OK on a thread's first call, S_FALSE if COM is already initialized
        /// there in the same mode.
        /// </summary>
        [DllImport("ole32.dll", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        [MonoPInvokeCallback(typeof(WinSDK.WNDENUMPROC))]
        private static extern int CoInitializeEx([In, Optional] IntPtr pvReserved, [In] WinSDK.COINIT dwCoInit);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool EnumWindows(WinSDK.WNDENUMPROC lpEnumFunc, uint lParam);


        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetParent(IntPtr hWnd);

        /// <summary>
        /// Writes the owning process id into lpdwProcessId so EnumWindowsProc can compare it with
        /// lParam.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, ref UInt32 lpdwProcessId);

        /// <summary>
        /// EnumWindows returns false when the callback stops it. Resetting the last error to 0
        /// marks that stop as not being an error.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern void SetLastError(uint dwErrCode);

        /// <summary>
        /// Copies the window class name into the builder, up to nMaxCount characters including the
        /// terminator.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        public enum COINIT : uint
        {
            COINIT_MULTITHREADED = 0,
            COINIT_APARTMENTTHREADED = 0x2,
            COINIT_DISABLE_OLE1DDE = 0x4,
            COINIT_SPEED_OVER_MEMORY = 0x8
        }


        public void InitOnUI(IntPtr luaStatePtr, bool isPassive, OnInit callback)
        {
            GarnorexLog.debug("win sdk init start");

            // A zero pointer fails fast with -1 before any native call.
            if (luaStatePtr == null || luaStatePtr == IntPtr.Zero)
            {
                callback(false, -1, "lua state error");
                return;
            }


            string dllName = "";
            try
            {
                // A missing type or field yields null through ?.; that null becomes an empty
                // string below.
                dllName = Type.GetType("TormeTra.GarnorexWinConfig")?.GetField("LUA_DLL_NAME", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy)?.GetValue(null) as string;
            }
            catch(Exception e)
            {
                GarnorexLog.error("lua dll is empty", e);
                dllName = "";
            }

            CoInitializeEx(IntPtr.Zero, WinSDK.COINIT.COINIT_APARTMENTTHREADED);

            if (dllName == null) 
            {
                dllName = "";
            }

            // A result of 0 stops init with -2 before any path is set.
            if (tormetra_init_external_lua(dllName) == 0)
            {
                callback(false, -2, "external lua init fail");
                return;
            }

            //配置文件路径
            var webview_name = "sdkconfig.json";
            var webview_path = "WebView2";

            var currentDir = Application.dataPath;
            var web_view_path = Path.Combine(currentDir, webview_path);
            var webview_config_path = Path.Combine(currentDir, webview_name);

            // Path.Combine joins with a backslash onto dataPath's forward slashes. For example,
            // C:/G/G_Data becomes C:/G/G_Data\sdkconfig.json, and the replace turns it into
            // C:\G\G_Data\sdkconfig.json.
            webview_config_path = webview_config_path.Replace("/","\\");
            web_view_path = web_view_path.Replace("/","\\");

            GarnorexLog.debug("sdkconfig.json path =" + webview_config_path);
            GarnorexLog.debug("webview2 path =" + web_view_path);


            // Both paths are set before LuaInit reaches the native init.
            tormetra_set_sdkconfig_path(webview_config_path);
            tormetra_set_webview_path(web_view_path);

            // Lua init failure shares code -2 with external Lua failure; only the message differs.
            if (!LuaInit(luaStatePtr, isPassive))
            {
                callback(false, -2, "lua init fail");
                return;
            }

 
            callback(true, 0, "init succ");
        }

        /// <summary>
        /// Written by EnumWindowsProc and read by GetProcessWnd; it keeps its last value between
        /// searches.
        /// </summary>
        private static IntPtr ptrWnd = IntPtr.Zero;

        public bool LuaInit(IntPtr luaStatePtr, bool isPassive)
        {
            var hwnd = GetProcessWnd();

            // No matching window means the native init is never called, and InitOnUI reports -2.
            if (hwnd == IntPtr.Zero) 
            {
                return false;
            }

            var version = Application.version;
            // Only a return of exactly 1 counts as success; the init argument string is empty.
            return (tormetra_init_safe(luaStatePtr, hwnd, version, "") == 1);
        }

        /// <summary>
        /// Static and marked MonoPInvokeCallback so native code can call it in AOT builds. The
        /// first parentless window owned by process lParam is stored in ptrWnd, and returning false
        /// stops the search; every other window returns true.
        /// </summary>
        [MonoPInvokeCallback(typeof(WNDENUMPROC))]
        public static bool EnumWindowsProc(IntPtr hWnd, UInt32 lParam)
        {
            UInt32 pId = 0;
            if (GetParent(hWnd) == IntPtr.Zero)
            {
                GetWindowThreadProcessId(hWnd, ref pId);
                if (pId == lParam)
                {
                    ptrWnd = hWnd;
                    SetLastError(0);
                    return false;
                }
            }
            return true;
        }

        private IntPtr GetProcessWnd()
        {
            uint pId = (uint)Process.GetCurrentProcess().Id;
            // EnumWindows runs the callback synchronously, so ptrWnd is set before it returns. For
            // example, pid 4120 is compared against each window's owner.
            EnumWindows(EnumWindowsProc,pId);
            return ptrWnd;
        }


        /// <summary>
        /// Decodes size bytes and logs them as "level: message"; a zero pointer or zero size logs
        /// an empty message.
        /// </summary>
        [MonoPInvokeCallback(typeof(WNDENUMPROC))]
        public static void GarnorexLogProc(TORMETRA_LOG_LEVEL level, IntPtr messagePtr, int size)
        {
            var msg = "";

            if (messagePtr != IntPtr.Zero && size != 0)
            {
                byte[] bytes = new byte[size];
                Marshal.Copy(messagePtr, bytes, 0, size);
                try
                {
                    // The strict decoder throws on invalid bytes; the fallback replaces those
                    // bytes and also logs an error line.
                    msg = new UTF8Encoding(false, true).GetString(bytes);
                }
                catch (Exception)
                {
                    msg = Encoding.UTF8.GetString(bytes);
                    UnityEngine.Debug.LogError(string.Format("failed to decode log message using utf8, details: {0}", msg));
                }
            }

            string levelStr;
            // For example, level 1 with text "x" logs "W: x".
            switch (level)
            {
                case TORMETRA_LOG_LEVEL.ELL_INFO:
                    levelStr = "I";
                    break;
                case TORMETRA_LOG_LEVEL.ELL_WARN:
                    levelStr = "W";
                    break;
                case TORMETRA_LOG_LEVEL.ELL_ERROR:
                    levelStr = "E";
                    break;
                default:
                    levelStr = "D";
                    break;
            }
            GarnorexLog.debug(string.Format("{0}: {1}", levelStr, msg));
        }


        /// <summary>
        /// Depth-first search for the first folder containing TormeTra/Plugins.meta. Each folder
        /// checks itself before descending, so a shallower match wins. Returns null when basePath
        /// is missing or nothing matches.
        /// </summary>
        private string FindGarnorexFolder(string basePath)
        {
            if(!Directory.Exists(basePath))
            {
                return null;
            }

            string maskPath = Path.Combine(basePath, "TormeTra", "Plugins.meta");
            if (File.Exists(maskPath))
            {
                return basePath;
            }

            foreach (var dir in Directory.GetDirectories(basePath))
            {
                 var fpath = FindGarnorexFolder(dir);
                if(fpath != null)
                {
                    return fpath;
                }
            }

            return null;
        }
    }
}
