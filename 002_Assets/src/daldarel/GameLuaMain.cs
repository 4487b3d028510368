/*
 * Starts the Lua side of the game and then connects Unity's frame loop to Lua. Start initializes
 * the resource, movement and path-finding managers and creates the Lua server. The main script
 * runs only after the SDK reports a successful init, and the named Lua entry functions are fetched
 * at that point. The completion callback then calls init and sends a VENDOR_INIT notify. From then
 * on, Update, LateUpdate, OnDestroy, pause and low-memory events are passed to those Lua
 * functions, and Unity and asset errors go to a Lua error handler.
 */
using System;
using System.Collections;
using LitJson;
using daldarel.Service;
using SLua;
using UnityEngine;

namespace daldarel
{
    public class GameLuaMain : MonoBehaviour
    {
        /// <summary>
        /// Name of the script given to LuaSvr.start once the SDK has initialized; being a public
        /// field, it can be set per object in the inspector.
        /// </summary>
        public string mainScript = "game_lua_main";

        /// <summary>
        /// Static, so the server outlives this component and is shared by every instance through
        /// the GameLuaSvr property.
        /// </summary>
        private static LuaSvr gameLuaSvr;

        /// <summary>
        /// Lua entry points fetched by name at the end of SDKInitCoroutine; they stay null until
        /// then, which is what the null checks in the callbacks below guard against.
        /// </summary>
        private LuaInitDelegate luaInit;
        private LuaUpdateDelegate luaUpdate;
        private LuaLateUpdateDelegate luaLateUpdate;
        /// <summary>
        /// Kept as a raw LuaFunction rather than a typed delegate so it can be called with any
        /// number of arguments, the first being a NotifyType.
        /// </summary>
        private LuaFunction luaNotify;
        private LuaDestroyDelegate luaDestroy;

        /// <summary>
        /// luaOnError receives Lua runtime errors; luaOnCSharpError receives Unity error logs and
        /// asset-bundle failures.
        /// </summary>
        private LuaOnErrorDelegate luaOnError;
        private LuaOnCSharpErrorDelegate luaOnCSharpError;

        /// <summary>
        /// IsInputFocus mirrors input field focus each frame; CurImeEnable holds the IME state last
        /// sent to Win32, so the native call happens only on a change.
        /// </summary>
        private bool IsInputFocus = false;
        private bool CurImeEnable;

        /// <summary>
        /// Completion callback stored by LaunchLuaSrv and invoked at the end of SDKInitCoroutine,
        /// after the Lua entry functions are bound.
        /// </summary>
        Action action;
        private bool sdkInitSuccess;
        /// <summary>
        /// Kept in a field so the retry button can pass the same callback to InitOnUI again.
        /// </summary>
        private TormeTra.OnInit onSDKInit;

        public LuaSvr GameLuaSvr
        {
            get { return gameLuaSvr; }
            set { gameLuaSvr = value; }
        }

        private static GameLuaMain instance;

        public static GameLuaMain Instance
        {
            get { return instance; }
        }


        void Start()
        {
            // The singleton and stage manager are set first so anything reached from the
            // initialization below can already find this object.
            instance = this;
            DaldarelGlobal.stageMgr = this;
            RegisterErrorHandle();

            res.ResMgr.Init();
            ObjMoveMgr.Init();
            Misc.M1PathFinder.Instance.Init();

            // Runs only after SDK init succeeded and the main script ran, so luaInit and luaNotify
            // are bound by the time this lambda executes.
            LaunchLuaSrv(() =>
            {
                luaInit(null, true);
                luaNotify.call(NotifyType.VENDOR_INIT);
            });
        }

        void Update()
        {
            // Only Escape, Return and Tab key-ups are queued to EventCenter from here.
            if (Input.GetKeyUp(KeyCode.Escape))
            { EventCenter.AddKeyUpEvent(KeyCode.Escape); }
            if (Input.GetKeyUp(KeyCode.Return))
            { EventCenter.AddKeyUpEvent(KeyCode.Return); }
            if (Input.GetKeyUp(KeyCode.Tab))
            { EventCenter.AddKeyUpEvent(KeyCode.Tab); }
            IsInputFocus = Game.UI.UIComponent.KInputField.IsInputFocus;
            TrySetImeEnable(IsInputFocus);

            DaldarelGlobal.GetVendor().update();

            // luaUpdate is null while the SDK init is pending, so early frames drive only the
            // vendor update.
            if (luaUpdate != null) luaUpdate(Time.deltaTime);
        }

        private void TrySetImeEnable(bool enable)
        {
            // CurImeEnable starts false, so no native call is made until an input field first
            // gains focus.
            if (enable != CurImeEnable)
            {
                SetImeEnable(enable);
            }
        }

        private void SetImeEnable(bool enable)
        {
            CurImeEnable = enable;
            Win32Help.SetImeEnable(enable);
        }

        void LateUpdate()
        {
            if (luaLateUpdate != null) luaLateUpdate();
        }

        void OnDestroy()
        {
            // Lua gets its destroy callback before the main state is disposed; the reverse order
            // would call into a disposed state.
            if (luaDestroy != null) luaDestroy();
            if (LuaSvr.mainState != null) LuaSvr.mainState.Dispose();
            UnregisterErrorHandler();
        }

        void OnApplicationQuit()
        {
            // Same vendor exit call that GameStat.Exit makes.
            DaldarelGlobal.GetVendor().exit();
        }

        void OnApplicationPause(bool paused)
        {
            // Pause state reaches Lua as a UNITY_EVENT notify carrying the event name and the
            // flag.
            if (luaNotify != null) luaNotify.call(NotifyType.UNITY_EVENT, "OnApplicationPause", paused);
        }

        void LaunchLuaSrv(Action complete)
        {
            Log.Line("-->> LaunchLuaSrv ...");

            GameLuaSvr = new LuaSvr();
            action = complete;
            // The callback runs once the server is initialized with the extension-library flag. It
            // wires the file loader and the log, warning and error sinks before any script runs,
            // then hands off to the SDK coroutine instead of starting the main script.
            GameLuaSvr.init(null, () =>
            {
                LuaSvr.mainState.loaderDelegate = LuaUtil.loadFile;
                LuaSvr.mainState.logDelegate += LuaAddLog;
                LuaSvr.mainState.errorDelegate += LuaAddError;
                LuaSvr.mainState.warnDelegate += LuaAddWarn;
                LuaSvr.mainState.luaErrorDelegate += LuaLogError;

                LuaUtil.ExtLuaState(LuaSvr.mainState.handle);
                LuaUtil.InitLuaEnv(LuaSvr.mainState.handle);
                daldarel.dlc.V3.LuaDLCHelper.RegisterFinishEventListener(); // DLC 事件由 Lua 轮询 (Utils.GetDLCEvent_ab)
                daldarel.dlc.V3.LuaDLCHelper.RegisterReadEventListener();

                StartCoroutine(SDKInitCoroutine(LuaSvr.mainState.L));
            }, LuaSvrFlag.LSF_EXTLIB);
        }

        IEnumerator SDKInitCoroutine(IntPtr L)
        {
            float startTime = Time.realtimeSinceStartup;
            // On failure, a message is shown whose retry button calls InitOnUI again with this
            // same delegate, so init repeats for as long as the user retries. startTime is
            // captured once, so the success log reports time since the first attempt.
            onSDKInit = (succ, code, msg) =>
            {
                if (!succ)
                {
                    Log.UnityLine("ejoy init error:" + code + ",msg=" + msg);
                    TormeTra.GarnorexLog.debug("ejoy init error:" + code + ",msg=" + msg);
                    LoadingProgress.Progress.ShowMsg("sdk init fail msg:"+msg+" errorcode:"+code, () =>
                    {
                        TormeTra.SDK.InitOnUI(LuaSvr.mainState.L, onSDKInit);
                    }, LangMgr.GetLang(LangMgr.LangTable.TryAgain), null, null);
                }
                else
                {
                    sdkInitSuccess = true;
                    Log.UnityLine("ejoy init succ:" + (Time.realtimeSinceStartup - startTime));
                    TormeTra.GarnorexLog.debug("ejoy init succ");
                }
            };
            TormeTra.SDK.InitOnUI(LuaSvr.mainState.L, onSDKInit);

            // Holds the coroutine until an attempt succeeds, then waits one more end of frame
            // before the main script starts.
            yield return new WaitUntil(() => sdkInitSuccess);
            yield return new WaitForEndOfFrame();

            GameLuaSvr.start(mainScript);

            // Each global is looked up by exact name; a missing one leaves tmpFun null, so the
            // cast<> call throws and action is never invoked.
            LuaFunction tmpFun;
            tmpFun = (LuaFunction)LuaSvr.mainState["daldarel_lua_init"];
            luaInit = tmpFun.cast<LuaInitDelegate>();
            tmpFun = (LuaFunction)LuaSvr.mainState["daldarel_lua_update"];
            luaUpdate = tmpFun.cast<LuaUpdateDelegate>();
            tmpFun = (LuaFunction)LuaSvr.mainState["daldarel_lua_late_update"];
            luaLateUpdate = tmpFun.cast<LuaLateUpdateDelegate>();
            tmpFun = (LuaFunction)LuaSvr.mainState["daldarel_lua_notify"];
            luaNotify = tmpFun;
            tmpFun = (LuaFunction)LuaSvr.mainState["daldarel_lua_destroy"];
            luaDestroy = tmpFun.cast<LuaDestroyDelegate>();

            tmpFun = (LuaFunction)LuaSvr.mainState["daldarel_lua_on_error"];
            luaOnError = tmpFun.cast<LuaOnErrorDelegate>();

            tmpFun = (LuaFunction)LuaSvr.mainState["daldarel_lua_on_csharp_error"]; ;
            luaOnCSharpError = tmpFun.cast<LuaOnCSharpErrorDelegate>();

            action?.Invoke();
        }

        void LuaAddLog(string str)
        {
            Log.UnityLine(str);
        }

        void LuaAddWarn(string str)
        {
            Log.UnityWarning(str);
        }

        void LuaAddError(string str)
        {
            Log.UnityError(str);
        }

        void LuaLogError(IntPtr l, string str)
        { 
            // Passes the message on only when the pointer given equals the L of the LuaState it
            // maps to; any other pointer, or a null luaOnError, drops it.
            if (l == LuaState.get(l).L)
            {
                if (luaOnError != null)
                {
                    luaOnError(str);
                }
            }
        }

        /// <summary>
        /// Lets other C# code notify Lua; it does nothing while luaNotify is still unbound.
        /// </summary>
        public void LuaNotify(params object[] objects)
        {
            luaNotify?.call(objects);
        }

        /// <summary>
        /// These three subscriptions are made in Start and must stay paired with the removals in
        /// UnregisterErrorHandler, which OnDestroy calls.
        /// </summary>
        void RegisterErrorHandle()
        {
            Log.OnUnityError += OnUnityErrorLog;
            res.ABConfig.OnABError += OnCommonError;
            ABDownloadManager.OnABDownloadError += OnCommonError;
        }

        void UnregisterErrorHandler()
        {
            Log.OnUnityError -= OnUnityErrorLog;
            res.ABConfig.OnABError -= OnCommonError;
            ABDownloadManager.OnABDownloadError -= OnCommonError;
        }

        /// <summary>
        /// Message and stack trace are joined with a newline before going both to Lua and to
        /// ErrorHandler.
        /// </summary>
        void OnUnityErrorLog(string con, string st)
        {
            if (luaOnCSharpError != null)
            {
                luaOnCSharpError(con + "\n" + st);
            }
            ErrorHandler.Inst?.SetErrorMsg(con + "\n" + st); // 弹窗在CheckRes场景里: 单独运行LuaMain时没有
        }

        void OnCommonError(string e)
        {
            if (luaOnCSharpError != null)
            {
                luaOnCSharpError(e);
            }
        }

        void OnEnable()
        {
            // Subscribed per enable/disable cycle, so a disabled instance receives no low-memory
            // calls.
            UnityEngine.Application.lowMemory += OnLowMemory;
        }

        void OnDisable()
        {
            UnityEngine.Application.lowMemory -= OnLowMemory;
        }

        void OnLowMemory()
        {
            Log.UnityWarning("OnLowMemory received. Releasing caches and unused assets...");
            // Only the event name is sent; what gets released is up to the Lua handler.
            luaNotify.call(NotifyType.UNITY_EVENT, "OnLowMemory");
        }

        /// <summary>
        /// CustomLuaClass on these delegates lets the binding layer convert Lua functions to them
        /// through cast&lt;&gt;.
        /// </summary>
        [CustomLuaClass]
        public delegate void LuaInitDelegate(object vm, bool online);

        [CustomLuaClass]
        public delegate void LuaNotifyDelegate(params object[] args);

        [CustomLuaClass]
        public delegate void LuaUpdateDelegate(float dt);

        [CustomLuaClass]
        public delegate void LuaLateUpdateDelegate();

        [CustomLuaClass]
        public delegate void LuaOnErrorDelegate(string msg);

        [CustomLuaClass]
        public delegate void LuaDestroyDelegate();

        [CustomLuaClass]
        public delegate void LuaOnCSharpErrorDelegate(string msg);

        /// <summary>
        /// Used as the first argument of luaNotify calls; the values cross into Lua with the call,
        /// so renumbering them changes what the Lua handler receives.
        /// </summary>
        public enum NotifyType
        {
            UNITY_EVENT = 100,
            RESP_SID = 101,
            UC_EVENT = 102,
            ZILONG_EVENT = 103, //子龙sdk登陆成功后的处理回调
            VENDOR_INIT = 104,
            CHAT_LOG = 105,
            IMG_DOWNLOAD_DONE = 106,
            NATIVE_RENDERING = 107,
            DRADETEC_EVENT = 108,   //红手指SDK
            CHECKRES_EVENT = 109,
            LOG_EVENTS = 110,
        }
    }
}
