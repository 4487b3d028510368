using System;
using UnityEngine;

namespace TormeTra
{
    public sealed class SDK
    {
        private class TormeTraInstance
        {

            internal static readonly ITormeTra instance = new
#if UNITY_EDITOR
                        WinSDK();
#elif UNITY_STANDALONE_WIN
                            WinSDK();
#elif UNITY_ANDROID
                            AndroidSDK();
#elif UNITY_IOS
                            IOSSDK();
#else
			TormeTra();
#endif
        }

        public static ITormeTra Instance()
        {
            return TormeTraInstance.instance;
        }

        private SDK() { }

        public static void InitOnUI(IntPtr luaStatePtr, OnInit callback)
        {
            Instance().InitOnUI(luaStatePtr, true, callback);
        }
    }
}
