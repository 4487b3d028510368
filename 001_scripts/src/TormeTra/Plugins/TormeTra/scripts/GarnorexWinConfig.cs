/*
 * Holds the Lua library name that WinSDK reads by reflection.
 */
using System;

namespace TormeTra
{
    public class GarnorexWinConfig
    {
        //这个配置需要与lua 5.3适配
        public const String LUA_DLL_NAME = "unity_ar.dll";
        public const String LUA_DLL_VER = "503";
    }

}
