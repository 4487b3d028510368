/*
 * Platform contract: InitOnUI reports through OnInit (success, code, message); LuaInit returns
 * success.
 */
using System;

namespace TormeTra
{
	public interface ITormeTra
	{
		public const bool IsPassive = true;

		void InitOnUI(IntPtr luaStatePtr, bool isPassive, OnInit callback);
	
		bool LuaInit(IntPtr luaStatePtr, bool isPassive);
	}

    public delegate void OnInit(bool succ, int code, string msg);
}
