/*
 * InitOnUI returns without calling the callback, and LuaInit returns true.
 */
using UnityEngine;
using System;

namespace TormeTra
{
    public sealed class IOSSDK : ITormeTra
    {
        public void InitOnUI(IntPtr luaStatePtr, bool isPassive, OnInit callback)
        {

        }

        public bool LuaInit(IntPtr luaStatePtr, bool isPassive)
        {
            return true;
        }
    }
}
