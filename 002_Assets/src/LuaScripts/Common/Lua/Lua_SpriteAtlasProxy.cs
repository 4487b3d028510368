using System;
public class Lua_SpriteAtlasProxy: SLua.LuaObject
{
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetSpr(System.IntPtr l) {
		try {
		#if DEBUG
			var method = System.Reflection.MethodInfo.GetCurrentMethod();
			string methodName = GetMethodName(method);
			#if UNITY_EDITOR
			UnityEngine.Profiling.Profiler.BeginSample(methodName);
			#else
			UnityEngine.Profiling.Profiler.BeginSample(methodName);
			#endif
		#endif
			SpriteAtlasProxy self=(SpriteAtlasProxy)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetSpr(a1);
			pushValue(l,ret);
			return ok(l,1);
		}
		catch(System.Exception e) {
			return error(l,e);
		}
		#if DEBUG
		finally
		{
			UnityEngine.Profiling.Profiler.EndSample();
		}
		#endif
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetTex(System.IntPtr l) {
		try {
		#if DEBUG
			var method = System.Reflection.MethodInfo.GetCurrentMethod();
			string methodName = GetMethodName(method);
			#if UNITY_EDITOR
			UnityEngine.Profiling.Profiler.BeginSample(methodName);
			#else
			UnityEngine.Profiling.Profiler.BeginSample(methodName);
			#endif
		#endif
			SpriteAtlasProxy self=(SpriteAtlasProxy)checkSelf(l);
			var ret=self.GetTex();
			pushValue(l,ret);
			return ok(l,1);
		}
		catch(System.Exception e) {
			return error(l,e);
		}
		#if DEBUG
		finally
		{
			UnityEngine.Profiling.Profiler.EndSample();
		}
		#endif
	}
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"SpriteAtlasProxy");
        LuaUtil.addMember(l, GetSpr, "GetSpr", true);
        LuaUtil.addMember(l, GetTex, "GetTex", true);
        createTypeMetatable(l, null, typeof(SpriteAtlasProxy));
	}
}
