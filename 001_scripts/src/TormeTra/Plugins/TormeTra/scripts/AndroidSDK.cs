/*
 * Brings up a native Android SDK from Unity, then hands it the Lua state pointer, and reports the
 * outcome through one OnInit callback. The constructor resolves the current activity and the Java
 * static class. InitOnUI posts its work to the UI thread and calls the Java "init" with an
 * SDKEventHandler proxy. When the proxy reports a successful result event, the Lua step runs.
 * Failure codes are -1 for a missing result, -2 for privacy declined, -3 for native init failure
 * and -4 for Lua init failure; 0 means success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace TormeTra
{
    public sealed class AndroidSDK : ITormeTra
    {
        private AndroidJavaClass unityAndroidCaller; //安卓外部调用的静态类
        private AndroidJavaObject currentActivity; //安卓Activity

        /// <summary>
        /// Set to true only when EVENT_RESULT reports success. After that, later InitOnUI calls
        /// skip the Java init and go straight to the Lua step.
        /// </summary>
        private bool isNativeInitSucc;

        private bool isPassive = true;  //sdk是否要主动调用update

        /// <summary>
        /// The activity captured here may be null; runOnUiThread resolves it again in that case.
        /// </summary>
        public AndroidSDK()
        {
            AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            unityAndroidCaller = new AndroidJavaClass("com.garnorex.unitysdk.UnityCall");
        }

        //Android不支持在非UI线程进行init

        public void InitOnUI(IntPtr luaStatePtr, bool isPassive, OnInit callback)
        {

            runOnUiThread(new AndroidJavaRunnable(() =>
            {
                GarnorexLog.debug("sdk init start");

                // Shared by the fast path and the EVENT_RESULT path, so both report -4 on failure,
                // including when LuaInit throws.
                Action luaInitDelegate = delegate ()
                {
                    bool isLuaInitSucc = false;
                    try
                    {
                        isLuaInitSucc = LuaInit(luaStatePtr, isPassive);
                    }
                    catch (Exception e)
                    {
                        GarnorexLog.error("lua init error", e);
                    }

                    if (isLuaInitSucc)
                    {
                        GarnorexLog.debug("lua init succ");
                        callback(true, 0, "init succ");
                    }
                    else 
                    {
                        GarnorexLog.error("lua init fail");
                        callback(false, -4, "lua init fail");
                    }

                    return;
                };

                if (isNativeInitSucc)
                {
                    luaInitDelegate();
                    return;
                }

                // Invoked from Java through the proxy, possibly more than once. An agreed privacy
                // event sends no callback, so the caller keeps waiting for EVENT_RESULT.
                SDKEventHandler.onEventCallback onSDKEventCallBacked = delegate (int eventId, IDictionary<string, object> result)
                {
                    object value;
                    if (result.TryGetValue(SDKEventHandler.KEY_RESULT, out value))
                    {
                        // The proxy stores a bool under KEY_RESULT, so this cast holds for
                        // dictionaries it built.
                        bool resultValue = (bool)value;
                        GarnorexLog.debug("sdk init callback result :" + resultValue.ToString());

                        switch (eventId)
                        {
                            case SDKEventHandler.EVENT_PRIVACY_AGREED:
                                GarnorexLog.debug("sdk privacy agree: " + resultValue.ToString());
                                if (!resultValue)
                                {
                                    callback(false, -2, "privacy fail");
                                }
                                break;

                            case SDKEventHandler.EVENT_RESULT:
                                GarnorexLog.debug("sdk init ret: " + resultValue.ToString());
                                if (resultValue)
                                {
                                    isNativeInitSucc = true;
                                    luaInitDelegate();
                                }
                                else
                                {
                                    callback(false, -3, "init fail");
                                }
                                break;

                            default:
                                break;
                        }
                    }
                    else
                    {
                        GarnorexLog.debug("sdk init get callback result failed");
                        callback(false, -1, "fail");
                    }

                    return;
                };


                // The proxy's onEvent is the only path that drives the callback above, so the
                // caller hears nothing until Java fires an event.
                unityAndroidCaller.CallStatic("init", new object[] { currentActivity, new SDKEventHandler(onSDKEventCallBacked) });
            }));
        }

        public bool LuaInit(IntPtr luaStatePtr, bool isPassive) 
        {
            if (luaStatePtr == null || luaStatePtr == IntPtr.Zero)
            {
                GarnorexLog.debug("lua state error");
                return false;
            }
            // Stored before the Java call, so the field holds the new value even when luaInit
            // returns false.
            this.isPassive = isPassive;
            // The pointer is widened to a Java long; for example, a pointer 0x1000 arrives as
            // 4096.
            return unityAndroidCaller.CallStatic<bool>("luaInit", new object[] { luaStatePtr.ToInt64(), isPassive });
        }

        /// <summary>
        /// Posts to the Android UI thread and returns at once, so InitOnUI returns before any
        /// callback runs.
        /// </summary>
        private void runOnUiThread(AndroidJavaRunnable runnable)
        {
            if (currentActivity == null)
            {
                AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            }
            currentActivity.Call("runOnUiThread", runnable);
        }
    }


}
