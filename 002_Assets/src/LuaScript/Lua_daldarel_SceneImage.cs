/*
 * Binds SceneImage.ApplyImg to Lua as the instance method ApplySceneImage, taking the SceneImage
 * from slot 1 and the GameObject to apply from slot 2; any exception becomes a Lua error.
 */
using System;
using SLua;
public class Lua_daldarel_SceneImage : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ApplySceneImage(IntPtr l) {
		try {
			daldarel.Misc.SceneImage self=checkSelf<daldarel.Misc.SceneImage>(l);
			UnityEngine.GameObject a1;
			checkType(l,2,out a1);
			self.ApplyImg(a1);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"daldarel.SceneImage");
		LuaUtil.addMember(l,ApplySceneImage,"ApplySceneImage",true);
		createTypeMetatable(l,null, typeof(daldarel.Misc.SceneImage));
	}
}
