using System;

namespace TormeTra
{
    public class TormeTra :ITormeTra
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
