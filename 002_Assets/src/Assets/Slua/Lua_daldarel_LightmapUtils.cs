/*
 * Binds LightmapUtils to Lua. reg registers a constructor and the static GetDefaultLightmap, and
 * each wrapper pushes true followed by its result, for a count of 2.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_daldarel_LightmapUtils : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			daldarel.LightmapUtils o;
			o=new daldarel.LightmapUtils();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetDefaultLightmap_s(IntPtr l) {
		try {
			UnityEngine.Texture2D o=daldarel.LightmapUtils.GetDefaultLightmap();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"daldarel.LightmapUtils");
		// The _s suffix marks the wrapper as static, so Lua calls it on the type rather than on an
		// instance.
		addMember(l,GetDefaultLightmap_s);
		createTypeMetatable(l,constructor, typeof(daldarel.LightmapUtils));
	}
}
