/*
 * Exposes the static HTTP calls of daldarel.Service.HttpSrv to Lua under shorter names such as Get
 * and Post, and lets Lua poll the shared HttpSrv.events list. The request callbacks copy a string
 * and a Lua array of strings into C# and return the int HttpSrv gives back, except PostToXuanxuan,
 * which returns nothing. GetEvents drains the events into a table the caller supplies, so each
 * queued event is delivered once.
 */
using System;
using SLua;
public class Lua_daldarel_Service_HttpSrv : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int http_get_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			int o=daldarel.Service.HttpSrv.http_get(a1);
			pushValue(l,o);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int http_get_with_header_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			// Lua arrays are 1-based, so element i+1 fills slot i. Each value is popped right
			// after it is copied, which keeps the table at index 2 for the next rawgeti; an empty
			// table gives a zero-length array.
			var len2 = LuaDLL.lua_rawlen(l, 2);
			var s2 = new string[len2];
			for (var i = 0; i < len2; i++)
			{
			    LuaDLL.lua_rawgeti(l, 2, i + 1);
			    s2[i] = LuaDLL.lua_tostring(l,-1);
			    LuaDLL.lua_pop(l,1);
			}
			int o=daldarel.Service.HttpSrv.http_get_with_header(a1,s2);
			pushValue(l,o);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int http_post_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var len2 = LuaDLL.lua_rawlen(l, 2);
			var s2 = new string[len2];
			for (var i = 0; i < len2; i++)
			{
			    LuaDLL.lua_rawgeti(l, 2, i + 1);
			    s2[i] = LuaDLL.lua_tostring(l,-1);
			    LuaDLL.lua_pop(l,1);
			}
			int o=daldarel.Service.HttpSrv.http_post(a1,s2);
			pushValue(l,o);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int http_post_bytes_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			var len3 = LuaDLL.lua_rawlen(l, 3);
			var s3 = new string[len3];
			for (var i = 0; i < len3; i++)
			{
			    LuaDLL.lua_rawgeti(l, 3, i + 1);
			    s3[i] = LuaDLL.lua_tostring(l,-1);
			    LuaDLL.lua_pop(l,1);
			}
			int o=daldarel.Service.HttpSrv.http_post_bytes(a1,a2,s3);
			pushValue(l,o);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int http_post_xuanxuan_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var len2 = LuaDLL.lua_rawlen(l, 2);
			var s2 = new string[len2];
			for (var i = 0; i < len2; i++)
			{
			    LuaDLL.lua_rawgeti(l, 2, i + 1);
			    s2[i] = LuaDLL.lua_tostring(l,-1);
			    LuaDLL.lua_pop(l,1);
			}
			daldarel.Service.HttpSrv.http_post_to_xuanxuan(a1,s2);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int http_get_event_s(IntPtr l) {
		try {
			var s1 = daldarel.Service.HttpSrv.events;
			// With no events nothing is written, and ok(l,0) returns no count.
			if (s1.Count > 0) {
			    var idx = 0;
			    for (int i = 0; i < s1.Count; i++)
			    {
			        daldarel.Service.HttpSrv.HttpEvent ev = s1[i];
			        pushValue(l, ev.session);
			        idx++;
			        // rawseti stores the value into whatever sits just below it on the stack,
			        // which is the last argument the caller passed, so that argument must be a
			        // table. Each event fills three flat entries: session, type, then data.
			        LuaDLL.lua_rawseti(l, -2, idx);
			        pushValue(l, (object)ev.type);
			        idx++;
			        LuaDLL.lua_rawseti(l, -2, idx);
			        // Progress events carry data1 and every other type carries data2, so the
			        // meaning of the third entry depends on the second.
			        if (ev.type == daldarel.Service.HttpSrv.HttpEventType.Progress)
			        {
			            pushValue(l, ev.data1);
			        }
			        else
			        {
			            pushValue(l, ev.data2);
			        }
			        idx++;
			        LuaDLL.lua_rawseti(l, -2, idx);
			    }
			    // The count is entries, not events: two events give idx 6.
			    LuaDLL.lua_pushinteger(l, idx);
			    // Clearing after the loop drops the events just copied, so the next call sees only
			    // newer ones.
			    s1.Clear();
			    return ok(l,1);
			}
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"daldarel.Service.HttpSrv");
		LuaUtil.addMember(l,http_get_s,"Get",false);
		LuaUtil.addMember(l,http_get_with_header_s,"GetWithHeader",false);
		LuaUtil.addMember(l,http_post_s,"Post",false);
		LuaUtil.addMember(l,http_post_bytes_s,"PostBytes",false);
		LuaUtil.addMember(l,http_post_xuanxuan_s,"PostToXuanxuan",false);
		LuaUtil.addMember(l,http_get_event_s,"GetEvents",false);
		createTypeMetatable(l,null, typeof(daldarel.Service.HttpSrv));
	}
}
