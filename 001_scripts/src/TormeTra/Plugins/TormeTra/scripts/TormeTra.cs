/*
 * Reports success at once: InitOnUI calls back with (true, 0), and LuaInit returns true.
 */
using System;

namespace TormeTra
{
    public class TormeTra :ITormeTra
    {
        public void InitOnUI(IntPtr luaStatePtr, bool isPassive, OnInit callback)
        {
            callback(true, 0, "init succ");
        }

        public bool LuaInit(IntPtr luaStatePtr, bool isPassive)
        {
            return true;
        }
    }
}
