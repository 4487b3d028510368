/*
 * Static helpers. They set a material colour from a packed uint and start a coroutine that throws
 * after two seconds, to exercise the async loader's error path. They also report ARKit as
 * unsupported and run either a full or a single-step collection on the SLua object cache of the
 * main Lua state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SLua;
using UnityEngine;

namespace daldarel
{
	public static class CommonHelper
	{
		public static void SetMaterialColor(Material mat, string name, uint c)
		{
			Color color = LuaUtils.UintToColor(c);
			mat.SetColor(name, color);
		}

		private static IEnumerator Test()
		{
			yield return null;
			yield return new WaitForSeconds(2f);
			throw new Exception("Test Coroutine Exception!");
		}

		public static void TestCoroutineException()
		{
			ResLoader.Instance.StartAsyncLoad(CommonHelper.Test(), null, null);
		}

		public static bool IsSupportedArKit()
		{
			return false;
		}

		public static void ObjectCacheGC()
		{
			IntPtr l = LuaSvr.mainState.L;
			ObjectCache.get(l).gc(l);
		}

		public static void ObjectCacheGCOneStep()
		{
			IntPtr l = LuaSvr.mainState.L;
			ObjectCache.get(l).gcOneStep(l);
		}
	}
}
