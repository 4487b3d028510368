using System;
[UnityEngine.Scripting.Preserve]
public class Lua_daldarel_ui_SpriteAtlas: SLua.LuaObject
{
    [daldarel.MonoPInvokeCallbackAttribute2017(typeof(SLua.LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int ChangeSprite_s(System.IntPtr l)
    {
        try
        {
		#if DEBUG
			var method = System.Reflection.MethodInfo.GetCurrentMethod();
			string methodName = GetMethodName(method);
			#if UNITY_EDITOR
			UnityEngine.Profiling.Profiler.BeginSample(methodName);
			#else
			UnityEngine.Profiling.Profiler.BeginSample(methodName);
			#endif
		#endif
            UnityEngine.GameObject a1;
            checkType(l,1,out a1);
            System.String a2;
            checkType(l,2,out a2);
            System.String a3;
            checkType(l,3,out a3);
            System.String a4;
            checkType(l,4,out a4);
            var ct = SLua.LuaDLL.lua_gettop(l);
            System.Boolean a5 = true;
            if(ct > 4)
            {
                checkType(l,5,out a5);
            }
            daldarel.ui.SpriteAtlas.ChangeSprite(a1,a2,a3,a4,a5);
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
		#if DEBUG
		finally
		{
			UnityEngine.Profiling.Profiler.EndSample();
		}
		#endif
    }
    [daldarel.MonoPInvokeCallbackAttribute2017(typeof(SLua.LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int ClearSprite_s(System.IntPtr l)
    {
        try
        {
		#if DEBUG
			var method = System.Reflection.MethodInfo.GetCurrentMethod();
			string methodName = GetMethodName(method);
			#if UNITY_EDITOR
			UnityEngine.Profiling.Profiler.BeginSample(methodName);
			#else
			UnityEngine.Profiling.Profiler.BeginSample(methodName);
			#endif
		#endif
            UnityEngine.GameObject a1;
            checkType(l,1,out a1);
            daldarel.ui.SpriteAtlas.ClearSprite(a1);
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
		#if DEBUG
		finally
		{
			UnityEngine.Profiling.Profiler.EndSample();
		}
		#endif
    }
    [daldarel.MonoPInvokeCallbackAttribute2017(typeof(SLua.LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int Gc_s(System.IntPtr l)
    {
        try
        {
		#if DEBUG
			var method = System.Reflection.MethodInfo.GetCurrentMethod();
			string methodName = GetMethodName(method);
			#if UNITY_EDITOR
			UnityEngine.Profiling.Profiler.BeginSample(methodName);
			#else
			UnityEngine.Profiling.Profiler.BeginSample(methodName);
			#endif
		#endif
            System.Int32 a1;
            checkType(l,1,out a1);
            daldarel.ui.SpriteAtlas.GC(a1);
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e)
        {
            return error(l,e);
        }
		#if DEBUG
		finally
		{
			UnityEngine.Profiling.Profiler.EndSample();
		}
		#endif
    }
	static public void addExtraMembers(System.IntPtr l)
	{
        LuaUtil.addMember(l, ChangeSprite_s, "ChangeSprite", false);
        LuaUtil.addMember(l, ClearSprite_s, "ClearSprite", false);
        LuaUtil.addMember(l, Gc_s, "SpriteGc", false);
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
	static public int constructor(System.IntPtr l)
	{
		try{
			#if DEBUG
			var method = System.Reflection.MethodInfo.GetCurrentMethod();
			string methodName = GetMethodName(method);
			#if UNITY_EDITOR
			UnityEngine.Profiling.Profiler.BeginSample(methodName);
			#else
			UnityEngine.Profiling.Profiler.BeginSample(methodName);
			#endif
			#endif
			daldarel.ui.SpriteAtlas o;
			o=new daldarel.ui.SpriteAtlas();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(System.Exception e){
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
    [UnityEngine.Scripting.Preserve]
	static public int Clear_s(System.IntPtr l) {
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
				daldarel.ui.SpriteAtlas.Clear();
				pushValue(l,true);
				return 1;
			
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
    [UnityEngine.Scripting.Preserve]
	static public int GC_s(System.IntPtr l) {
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
				System.Int32 a1;
				checkType(l,1,out a1);
				daldarel.ui.SpriteAtlas.GC(a1);
				pushValue(l,true);
				return 1;
			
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
    [UnityEngine.Scripting.Preserve]
	static public int RecordSprAtlas_s(System.IntPtr l) {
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
				System.String a1;
				checkType(l,1,out a1);
				SpriteAtlasProxy a2;
				checkType(l,2,out a2);
				daldarel.ui.SpriteAtlas.RecordSprAtlas(a1,a2);
				pushValue(l,true);
				return 1;
			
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
    [UnityEngine.Scripting.Preserve]
	static public int AddUnloadAtlas_s(System.IntPtr l) {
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
				System.String a1;
				checkType(l,1,out a1);
				daldarel.ui.SpriteAtlas.AddUnloadAtlas(a1);
				pushValue(l,true);
				return 1;
			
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
    [UnityEngine.Scripting.Preserve]
	static public int UnloadCategory_s(System.IntPtr l) {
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
				System.String a1;
				checkType(l,1,out a1);
				daldarel.ui.SpriteAtlas.UnloadCategory(a1);
				pushValue(l,true);
				return 1;
			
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
    [UnityEngine.Scripting.Preserve]
	static public int GetRealSprPath_s(System.IntPtr l) {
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
				System.String a1;
				checkType(l,1,out a1);
				var ret=daldarel.ui.SpriteAtlas.GetRealSprPath(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			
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
	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"daldarel.ui.SpriteAtlas");
		addMember(l,  Clear_s);
		addMember(l,  GC_s);
		addMember(l,  RecordSprAtlas_s);
		addMember(l,  AddUnloadAtlas_s);
		addMember(l,  UnloadCategory_s);
		addMember(l,  GetRealSprPath_s);
		addExtraMembers(l);
		createTypeMetatable(l,constructor, typeof(daldarel.ui.SpriteAtlas));
	}
}
