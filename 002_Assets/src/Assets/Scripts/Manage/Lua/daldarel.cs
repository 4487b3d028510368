    /*
     * Exposes daldarel.Sample, daldarel.Service.Log and daldarel.SpineUtils to Lua through SLua.
     * Each class has static wrapper functions and a reg method that opens a named type table, adds
     * the wrappers and property accessors to it, and then closes it with a metatable. Every
     * wrapper reads its arguments from the Lua stack by position, calls the C# member, and pushes
     * true followed by any result; the int it returns is the number of values pushed. Exceptions
     * are caught and passed to error, so a C# failure is reported back to Lua.
     */
    using System;

    #pragma warning disable 169
    #pragma warning disable 219
    #pragma warning disable 618
    using SLua;
    using Debug=UnityEngine.Debug;
	/// <summary>
	/// Binds daldarel.Sample: its static methods are wrapped under names ending in _s, and the
	/// enabled property gets a getter and setter pair.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	public class Lua_daldarel_Sample : LuaObject {
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int constructor(IntPtr l) {
			// This is the only binding in the document that passes a constructor to
			// createTypeMetatable, so Lua can create daldarel.Sample instances; the new object is
			// pushed after the success flag, giving two return values.
			try {
				daldarel.Sample o;
				o=new daldarel.Sample();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int GetValue_s(IntPtr l) {
			try {
				string a1;
				checkType(l,1,out a1);
				// The single string from stack slot 1 goes to GetValue, and its Int64 result is
				// pushed as the second return value.
				System.Int64 ret=daldarel.Sample.GetValue(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int CreateRecorder_s(IntPtr l) {
			try {
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				// Both strings are read before the call, from slots 1 and 2; because the C# method
				// returns nothing, only the success flag comes back.
				daldarel.Sample.CreateRecorder(a1,a2);
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int DisposeRecorder_s(IntPtr l) {
			try {
				string a1;
				checkType(l,1,out a1);
				daldarel.Sample.DisposeRecorder(a1);
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int GetStats_s(IntPtr l) {
			try {
				// GetStats takes no arguments, so the stack is not read; the daldarel.Stats result
				// follows the flag.
				daldarel.Stats ret=daldarel.Sample.GetStats();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int get_enabled(IntPtr l) {
			try {
				pushValue(l,true);
				pushValue(l,daldarel.Sample.enabled);
				return 2;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int set_enabled(IntPtr l) {
			try {
				bool v;
				// The value is read from slot 2, not 1, because a setter receives the object or
				// table the property is accessed on first.
				checkType(l,2,out v);
				daldarel.Sample.enabled=v;
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[UnityEngine.Scripting.Preserve]
		static public void reg(IntPtr l) {
			// getTypeTable must run first because addMember adds to the table it opens, and
			// createTypeMetatable must run last to close it; the trailing false marks enabled as a
			// static member.
			getTypeTable(l,"daldarel.Sample");
			addMember(l,GetValue_s);
			addMember(l,CreateRecorder_s);
			addMember(l,DisposeRecorder_s);
			addMember(l,GetStats_s);
			addMember(l,"enabled",get_enabled,set_enabled,false);
			createTypeMetatable(l,constructor, typeof(daldarel.Sample));
		}
	}
	/// <summary>
	/// Binds the static daldarel.Service.Log members; no constructor is registered for it.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	public class Lua_daldarel_Service_Log : LuaObject {
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int Init_s(IntPtr l) {
			try {
				// Init, Close and Flush take no arguments and return only the success flag.
				daldarel.Service.Log.Init();
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int Close_s(IntPtr l) {
			try {
				daldarel.Service.Log.Close();
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int Flush_s(IntPtr l) {
			try {
				daldarel.Service.Log.Flush();
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int SendLogToServer_s(IntPtr l) {
			try {
				string a1;
				checkType(l,1,out a1);
				daldarel.Service.Log.SendLogToServer(a1);
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int Line_s(IntPtr l) {
			try {
				// Line_s chooses among four C# overloads from the argument count and the types
				// found on the stack; the branches are tried top to bottom and the first one that
				// fits is called.
				int argc = LuaDLL.lua_gettop(l);
				if(argc==1){
					string a1;
					checkType(l,1,out a1);
					daldarel.Service.Log.Line(a1);
					pushValue(l,true);
					return 1;
				}
				else if(matchType(l,argc,1,typeof(string),typeof(object[]))){
					string a1;
					checkType(l,1,out a1);
					object[] a2;
					checkParams(l,2,out a2);
					daldarel.Service.Log.Line(a1,a2);
					pushValue(l,true);
					return 1;
				}
				else if(matchType(l,argc,1,typeof(string),typeof(UnityEngine.LogType))){
					string a1;
					checkType(l,1,out a1);
					UnityEngine.LogType a2;
					// LogType arrives as a Lua integer and is cast to the enum; luaL_checkinteger
					// raises a Lua error if slot 2 is not a number.
					a2=(UnityEngine.LogType)LuaDLL.luaL_checkinteger(l,2);
					daldarel.Service.Log.Line(a1,a2);
					pushValue(l,true);
					return 1;
				}
				else if(argc==3){
					UnityEngine.LogType a1;
					a1=(UnityEngine.LogType)LuaDLL.luaL_checkinteger(l,1);
					string a2;
					checkType(l,2,out a2);
					object[] a3;
					checkParams(l,3,out a3);
					daldarel.Service.Log.Line(a1,a2,a3);
					pushValue(l,true);
					return 1;
				}
				// If nothing matches, false and a message are pushed instead of throwing, so the
				// Lua caller gets two values with a failed status.
				pushValue(l,false);
				LuaDLL.lua_pushstring(l,"No matched override function Line to call");
				return 2;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int LineError_s(IntPtr l) {
			try {
				string a1;
				checkType(l,1,out a1);
				daldarel.Service.Log.LineError(a1);
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int LineTrace_s(IntPtr l) {
			try {
				// LineTrace_s chooses among six overloads in the same top-to-bottom way.
				int argc = LuaDLL.lua_gettop(l);
				if(argc==1){
					string a1;
					checkType(l,1,out a1);
					daldarel.Service.Log.LineTrace(a1);
					pushValue(l,true);
					return 1;
				}
				else if(argc==2){
					string a1;
					checkType(l,1,out a1);
					object[] a2;
					checkParams(l,2,out a2);
					daldarel.Service.Log.LineTrace(a1,a2);
					pushValue(l,true);
					return 1;
				}
				else if(matchType(l,argc,1,typeof(uint),typeof(string),typeof(object[]))){
					uint a1;
					checkType(l,1,out a1);
					string a2;
					checkType(l,2,out a2);
					object[] a3;
					checkParams(l,3,out a3);
					daldarel.Service.Log.LineTrace(a1,a2,a3);
					pushValue(l,true);
					return 1;
				}
				else if(matchType(l,argc,1,typeof(UnityEngine.LogType),typeof(string),typeof(object[]))){
					UnityEngine.LogType a1;
					a1=(UnityEngine.LogType)LuaDLL.luaL_checkinteger(l,1);
					string a2;
					checkType(l,2,out a2);
					object[] a3;
					checkParams(l,3,out a3);
					daldarel.Service.Log.LineTrace(a1,a2,a3);
					pushValue(l,true);
					return 1;
				}
				else if(matchType(l,argc,1,typeof(string),typeof(UnityEngine.LogType),typeof(uint))){
					string a1;
					checkType(l,1,out a1);
					UnityEngine.LogType a2;
					a2=(UnityEngine.LogType)LuaDLL.luaL_checkinteger(l,2);
					uint a3;
					checkType(l,3,out a3);
					daldarel.Service.Log.LineTrace(a1,a2,a3);
					pushValue(l,true);
					return 1;
				}
				else if(argc==4){
					uint a1;
					checkType(l,1,out a1);
					UnityEngine.LogType a2;
					a2=(UnityEngine.LogType)LuaDLL.luaL_checkinteger(l,2);
					string a3;
					checkType(l,3,out a3);
					object[] a4;
					checkParams(l,4,out a4);
					daldarel.Service.Log.LineTrace(a1,a2,a3,a4);
					pushValue(l,true);
					return 1;
				}
				pushValue(l,false);
				LuaDLL.lua_pushstring(l,"No matched override function LineTrace to call");
				return 2;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int LineTraceThread_s(IntPtr l) {
			try {
				string a1;
				checkType(l,1,out a1);
				uint a2;
				checkType(l,2,out a2);
				UnityEngine.LogType a3;
				// LineTraceThread has a single fixed order, string, uint and LogType integer, so
				// no overload choice is made.
				a3=(UnityEngine.LogType)LuaDLL.luaL_checkinteger(l,3);
				daldarel.Service.Log.LineTraceThread(a1,a2,a3);
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int get_asyncLog(IntPtr l) {
			try {
				pushValue(l,true);
				pushValue(l,daldarel.Service.Log.asyncLog);
				return 2;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int set_asyncLog(IntPtr l) {
			try {
				daldarel.Service.AsyncLog v;
				// checkType converts slot 2 to daldarel.Service.AsyncLog before the assignment; a
				// conversion failure throws and is reported through error.
				checkType(l,2,out v);
				daldarel.Service.Log.asyncLog=v;
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int get_HomePath(IntPtr l) {
			try {
				pushValue(l,true);
				// HomePath, LogPath and BackPath have getters only; reg registers them with a null
				// setter, so they are read-only from Lua.
				pushValue(l,daldarel.Service.Log.HomePath);
				return 2;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int get_LogPath(IntPtr l) {
			try {
				pushValue(l,true);
				pushValue(l,daldarel.Service.Log.LogPath);
				return 2;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int get_BackPath(IntPtr l) {
			try {
				pushValue(l,true);
				pushValue(l,daldarel.Service.Log.BackPath);
				return 2;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[UnityEngine.Scripting.Preserve]
		static public void reg(IntPtr l) {
			getTypeTable(l,"daldarel.Service.Log");
			addMember(l,Init_s);
			addMember(l,Close_s);
			addMember(l,Flush_s);
			addMember(l,SendLogToServer_s);
			addMember(l,Line_s);
			addMember(l,LineError_s);
			addMember(l,LineTrace_s);
			addMember(l,LineTraceThread_s);
			addMember(l,"asyncLog",get_asyncLog,set_asyncLog,false);
			// The Unity* names get neither getter nor setter, so these bindings supply no code for
			// reading or writing them.
			addMember(l,"UnityLine",null,null,false);
			addMember(l,"UnityLineEx",null,null,false);
			addMember(l,"UnityWarning",null,null,false);
			addMember(l,"UnityWarningEx",null,null,false);
			addMember(l,"UnityError",null,null,false);
			addMember(l,"UnityErrorEx",null,null,false);
			addMember(l,"HomePath",get_HomePath,null,false);
			addMember(l,"LogPath",get_LogPath,null,false);
			addMember(l,"BackPath",get_BackPath,null,false);
			// Passing null as the constructor means Lua cannot create Log instances; all access
			// goes through the static type table.
			createTypeMetatable(l,null, typeof(daldarel.Service.Log));
		}
	}
	/// <summary>
	/// Binds the static helpers of daldarel.SpineUtils; no constructor is registered for it.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	public class Lua_daldarel_SpineUtils : LuaObject {
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int LoadSpine_s(IntPtr l) {
			try {
				string a1;
				checkType(l,1,out a1);
				UnityEngine.GameObject a2;
				checkType(l,2,out a2);
				// LoadSpine takes a string and a GameObject, and its result is pushed as the
				// second return value.
				var ret=daldarel.SpineUtils.LoadSpine(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int DestroySpine_s(IntPtr l) {
			try {
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				// DestroySpine returns nothing, so only the success flag goes back to Lua.
				daldarel.SpineUtils.DestroySpine(a1);
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
		static public int GetDuration_s(IntPtr l) {
			try {
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				// The float duration for the given GameObject and string is pushed after the flag.
				System.Single ret=daldarel.SpineUtils.GetDuration(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			catch(Exception e) {
				return error(l,e);
			}
		}
		[UnityEngine.Scripting.Preserve]
		static public void reg(IntPtr l) {
			getTypeTable(l,"daldarel.SpineUtils");
			addMember(l,LoadSpine_s);
			addMember(l,DestroySpine_s);
			addMember(l,GetDuration_s);
			// As with Log, a null constructor leaves Lua only the three static functions.
			createTypeMetatable(l,null, typeof(daldarel.SpineUtils));
		}
	}
