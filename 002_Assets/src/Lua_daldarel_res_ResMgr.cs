/*
 * Binds the static members of daldarel.res.ResMgr into Lua through SLua, so Lua scripts can
 * preload, load, unload and inspect assets and park or restore GameObjects. reg builds the type
 * table in order: it opens it with getTypeTable, adds the generic _s wrappers, then the
 * hand-written members from addExtraMembers under explicit Lua names, then the properties, and
 * closes it with createTypeMetatable. The _s wrappers push true followed by their results and
 * return that count, while the hand-written members report through the inherited ok and error
 * helpers. Several hand-written members share static scratch arrays or drain ResMgr.deathAssets
 * and ResMgr.InstanceObjs after copying them out, so what they return depends on earlier calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Scripting;
using SLua;
using daldarel;
using daldarel.res;

[Preserve]
public class Lua_daldarel_res_ResMgr : LuaObject {
    /// <summary>
    /// Upper bound on the names handed to ResMgr.OnPreloadDone in one call; longer lists are split
    /// into batches of this size.
    /// </summary>
    static int MAX_ARRAY_CNT = 256;
    /// <summary>
    /// Scratch buffer reused by every OnPreloadDone call and by every batch within it. It is never
    /// cleared, so slots past the current batch keep names from earlier batches and only the first
    /// j entries passed alongside it are meaningful to the callee.
    /// </summary>
    static string[] unloadTmpStrings = new string[MAX_ARRAY_CNT];

    /// <summary>
    /// Registers the hand-written wrappers under the Lua names given as strings. Each name matches
    /// its C# method except two: GetGameObject_s is exposed as GetGameObject and gcOneStep as
    /// gc_one_step. The trailing false is passed unchanged for every entry.
    /// </summary>
    public static void addExtraMembers(IntPtr l) {
        LuaUtil.addMember(l, PreloadAssetsAsync, "PreloadAssetsAsync", false);
        LuaUtil.addMember(l, OnPreloadDone, "OnPreloadDone", false);
        LuaUtil.addMember(l, PreloadImmortalAssets, "PreloadImmortalAssets", false);
        LuaUtil.addMember(l, PreloadAsset, "PreloadAsset", false);
        LuaUtil.addMember(l, IsAssetLoaded, "IsAssetLoaded", false);
        LuaUtil.addMember(l, UnloadAssets, "UnloadAssets", false);
        LuaUtil.addMember(l, UnloadAsset, "UnloadAsset", false);
        LuaUtil.addMember(l, TryUnloadAsset, "TryUnloadAsset", false);
        LuaUtil.addMember(l, GetLastStreamingAsset, "GetLastStreamingAsset", false);
        LuaUtil.addMember(l, GetGameObject_s, "GetGameObject", false);
        LuaUtil.addMember(l, gc, "gc", false);
        LuaUtil.addMember(l, DontDestroyOnLoad, "DontDestroyOnLoad", false);
        LuaUtil.addMember(l, ActivateGo, "ActivateGo", false);
        LuaUtil.addMember(l, DeactivateGo, "DeactivateGo", false);
        LuaUtil.addMember(l, IsPrefabExist, "IsPrefabExist", false);
        LuaUtil.addMember(l, IsFileExist, "IsFileExist", false);
        LuaUtil.addMember(l, AttachUICam, "AttachUICam", false);
        LuaUtil.addMember(l, GetObjsInfo, "GetObjsInfo", false);
        LuaUtil.addMember(l, GetGCResInfo, "GetGCResInfo", false);
        LuaUtil.addMember(l, gcOneStep, "gc_one_step", false);
        LuaUtil.addMember(l, GetBundleInfo, "GetBundleInfo", false);
        LuaUtil.addMember(l, GetImmortalObject, "GetImmortalObject", false);
        LuaUtil.addMember(l, CheckAvatorInfo, "CheckAvatorInfo", false);
        LuaUtil.addMember(l, ApplyInitFont, "ApplyInitFont", false);
        LuaUtil.addMember(l, GetSprProxy, "GetSprProxy", false);
        LuaUtil.addMember(l, GetSprProxyTex, "GetSprProxyTex", false);
        LuaUtil.addMember(l, GcCollect, "GcCollect", false);
        LuaUtil.addMember(l, DumpObject, "DumpObject", false);
        LuaUtil.addMember(l, UnloadUnusedAssets, "UnloadUnusedAssets", false);
        LuaUtil.addMember(l, ISInUnloadUnusedAssets, "ISInUnloadUnusedAssets", false);
        LuaUtil.addMember(l, ISInloadUnusedAssets, "ISInloadUnusedAssets", false);
        LuaUtil.addMember(l, LoadEmptyScene, "LoadEmptyScene", false);
        LuaUtil.addMember(l, LoaderDump, "LoaderDump", false);
        LuaUtil.addMember(l, SetMonitorInstance, "SetMonitorInstance", false);	
        LuaUtil.addMember(l, GetInstanceObjs, "GetInstanceObjs", false);
    }

    /// <summary>
    /// Lua arguments are 1 an integer forwarded as len, 2 a table of asset names, 3 an optional
    /// count and 4 an optional autoAddPath flag. The names are copied from table slots 1..count
    /// into a fresh array before ResMgr.PreloadAssetsAsync is called.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int PreloadAssetsAsync(IntPtr l) {
        try {
            int len;
            checkType(l, 1, out len);

            // lua_tointeger gives 0 for a missing or non-numeric argument, so 0 means use the
            // table's raw length instead. For example, a 5-entry table with no count preloads all
            // 5 names, while the same table with a count of 2 preloads only the first two.
            int maxNum = LuaDLL.lua_tointeger(l, 3); // 接受的参数个数
			if (maxNum == 0)
				maxNum = LuaDLL.lua_rawlen(l, 2); // 接受的参数个数

            // A negative count makes this allocation throw, and the catch below turns that into a
            // Lua error result.
            string[] args = new string[maxNum];

            for (int n = 0; n < maxNum; n++)
            {
                // rawgeti pushes t[n+1] without invoking metamethods, which maps the 0-based loop
                // index to Lua's 1-based slots. The matching lua_pop keeps the stack balanced
                // after every step.
                LuaDLL.lua_rawgeti (l, 2, n+1);
                args[n] = LuaDLL.lua_tostring (l, -1);
				// An empty or non-string slot is only logged with its 0-based index, and its null
				// or empty entry is still passed on to ResMgr. A slot past the table's end,
				// reached when the count exceeds the length, is logged the same way.
				if (string.IsNullOrEmpty(args[n]))
				{
					LuaUtil.LogLuaError (l, "error:" + n);
				}
                LuaDLL.lua_pop(l, 1);
            }

            // lua_toboolean treats nil and an absent argument as false, so callers may leave the
            // fourth argument out.
            bool autoAddPath = LuaDLL.lua_toboolean(l, 4);

            global::daldarel.res.ResMgr.PreloadAssetsAsync(len, args, autoAddPath);
            // ok(l) returns only the success flag to Lua. Any exception from argument conversion
            // or from ResMgr goes to error(l, e) instead.
            return ok(l);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Reports finished preloads to ResMgr in batches of at most MAX_ARRAY_CNT names. The names
    /// come from the table in argument 1, and argument 2 is an optional count; 0 or a missing value
    /// falls back to the table's raw length.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int OnPreloadDone(IntPtr l) {
        try {
            int maxNum = LuaDLL.lua_tointeger(l, 2); // 接受的参数个数
			if (maxNum == 0)
				maxNum = LuaDLL.lua_rawlen(l, 1); // 接受的参数个数

            int i = 0;
            // i is declared outside both loops, so each pass of the outer loop continues where the
            // inner one stopped. With 600 names the callee is called three times, with j = 256,
            // 256 and 88; with 0 names it is not called at all.
            while (i < maxNum) {
                int j = 0;

                // Both conditions bound a batch: j caps it at the buffer size, and i ends it at
                // the total count.
                for (j = 0; j < MAX_ARRAY_CNT && i < maxNum; i++, j++) {
                    LuaDLL.lua_rawgeti(l, 1, i + 1);
                    unloadTmpStrings[j] = LuaDLL.lua_tostring(l, -1);
					// Empty slots are logged with their overall 0-based index i, not their
					// position in the batch, and they are still stored in the buffer.
					if (string.IsNullOrEmpty(unloadTmpStrings[j]))
					{
						LuaUtil.LogLuaError (l, "error:" + i);
					}
                    LuaDLL.lua_pop(l, 1);
                }

                // j is the number of slots filled in this batch. The whole buffer is passed, so
                // the callee must read only that many entries.
                global::daldarel.res.ResMgr.OnPreloadDone(unloadTmpStrings, j);
            }

            return ok(l);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Uses the same argument handling as PreloadAssetsAsync but has no flag. Argument 1 is an
    /// integer, argument 2 a table of names and argument 3 an optional count, where 0 means the
    /// table's raw length.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int PreloadImmortalAssets(IntPtr l) {
        try {
            int len;
            checkType(l, 1, out len);

            int maxNum = LuaDLL.lua_tointeger(l, 3); // 接受的参数个数
			if (maxNum == 0)
				maxNum = LuaDLL.lua_rawlen(l, 2); // 接受的参数个数
            string[] args = new string[maxNum];

            for (int n = 0; n < maxNum; n++)
            {
                LuaDLL.lua_rawgeti (l, 2, n+1);
                args[n] = LuaDLL.lua_tostring (l, -1);
				// As in PreloadAssetsAsync, an empty entry is logged with its 0-based index and
				// kept in the array as null or empty.
				if (string.IsNullOrEmpty(args[n]))
				{
					LuaUtil.LogLuaError (l, "error:" + n);
				}
                LuaDLL.lua_pop(l, 1);
            }

            global::daldarel.res.ResMgr.PreloadImmortalAssets(len, args);
            return ok(l);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Preloads a single asset by name and returns only the success flag.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int PreloadAsset(IntPtr l) {
        try {
            string name = string.Empty;

            checkType(l, 1, out name);
            global::daldarel.res.ResMgr.PreloadAsset(name);
            return ok(l);
        } catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Runs ResMgr.gc, then writes every name in ResMgr.deathAssets into the value that was on top
    /// of the Lua stack at entry, normally a table passed by the caller, at keys 1..n. It returns n
    /// as the one result.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int gc(IntPtr l) {
        try {
            global::daldarel.res.ResMgr.gc();
            int num = 0;

            // pushValue puts the name on top, so the target table sits at -2. lua_rawseti stores
            // the name at key num and pops it, leaving the stack as it was. Keys follow the
            // HashSet's enumeration order, not the order in which assets died.
            foreach (string s in global::daldarel.res.ResMgr.deathAssets) {
                num++;
                pushValue(l, s);
                LuaDLL.lua_rawseti(l, -2, num);
            }

            // Clearing after the copy reports each dead name once. For example, if deathAssets
            // holds two names, the table gets t[1] and t[2], the set is emptied and 2 is returned.
            global::daldarel.res.ResMgr.deathAssets.Clear();
            LuaDLL.lua_pushinteger(l, num);
            return ok(l, 1);
        } catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Uses the same reporting as gc but runs ResMgr.GCOneStep first; Lua calls it as gc_one_step.
    /// Dead names go into the table on top of the stack at keys 1..n, deathAssets is emptied and n
    /// is returned.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int gcOneStep(IntPtr l) {
        try {
            global::daldarel.res.ResMgr.GCOneStep();
            int num = 0;

            foreach (string s in global::daldarel.res.ResMgr.deathAssets) {
                num++;
                pushValue(l, s);
                LuaDLL.lua_rawseti(l, -2, num);
            }

            global::daldarel.res.ResMgr.deathAssets.Clear();
            LuaDLL.lua_pushinteger(l, num);
            return ok(l, 1);
        } catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// One-element buffer shared by UnloadAsset and TryUnloadAsset. It lets a single name go
    /// through ResMgr.UnloadAssets without allocating an array on every call, and it still holds
    /// the last name after the call returns.
    /// </summary>
    static string[] unloadOneCache = new string[1];

    /// <summary>
    /// Unloads the names in the table at argument 1. With exactly one argument, the count is the
    /// table's raw length and autoClean is false. With any other number of arguments, the count
    /// comes from argument 2 and autoClean from argument 3.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int UnloadAssets(IntPtr l) {
        try {
            // The argument count alone picks the form. Passing an explicit nil as a second
            // argument therefore selects the counted form, where lua_tointeger yields 0 and an
            // empty array is passed on.
            int argc = LuaDLL.lua_gettop(l);
            int len = 0; 
            bool autoClean = false;

            if (argc == 1)
            {
                len = LuaDLL.lua_rawlen(l, 1);
            }
            else
            {
                len = LuaDLL.lua_tointeger(l, 2); // 接受的参数个数
                autoClean = LuaDLL.lua_toboolean(l, 3); // 是否自动清理无人引用的资源
            }

            // Unlike the preload wrappers, empty or missing slots are not logged; they just become
            // null entries. A negative count throws on this allocation and is reported through
            // error.
            string[] args = new string[len];

            for (int n = 0; n < len; n++)
            {
                LuaDLL.lua_rawgeti (l, 1, n + 1);
                args[n] = LuaDLL.lua_tostring (l, -1);
                LuaDLL.lua_pop(l, 1);
            }

            // This wrapper always passes -1 as the count, whereas UnloadAssets_s forwards a count
            // chosen by Lua.
            global::daldarel.res.ResMgr.UnloadAssets(args, -1, autoClean);
            return ok(l);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Unloads one name through the shared unloadOneCache with autoClean set to false, and returns
    /// only the success flag.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int UnloadAsset(IntPtr l) {
        try {
            string name;

            checkType(l, 1, out name);
            unloadOneCache[0] = name;
            global::daldarel.res.ResMgr.UnloadAssets(unloadOneCache, -1, false);
            return ok(l);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Unloads a name only when ResMgr.IsAssetAlive reports it is not alive. Lua receives a second
    /// result of true only when the unload was issued; for an alive asset only the success flag
    /// comes back, so the second value is nil.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int TryUnloadAsset(IntPtr l) {
        try {
            string name;

            checkType(l, 1, out name);

            if (global::daldarel.res.ResMgr.IsAssetAlive(name)) {
                return ok(l);
            }

            unloadOneCache[0] = name;
            global::daldarel.res.ResMgr.UnloadAssets(unloadOneCache, -1, false);

            LuaDLL.lua_pushboolean(l, true);
            return ok(l, 1);
        } catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns ResMgr.loadedStreamingAsset as a Lua string holding the raw bytes. lua_pushlstring
    /// is given the array length, so zero bytes inside the data are kept. If the field is null,
    /// reading Length throws and Lua gets the error result.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetLastStreamingAsset(IntPtr l) {
        try {
            byte[] ret = global::daldarel.res.ResMgr.loadedStreamingAsset;

            LuaDLL.lua_pushlstring(l, ret, ret.Length);
            return ok(l, 1);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns ResMgr.IsAssetLoaded for the name in argument 1 as the single result.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int IsAssetLoaded(IntPtr l) {
        try {
            string name;

            checkType(l, 1, out name);
            pushValue(l, global::daldarel.res.ResMgr.IsAssetLoaded(name));
            return ok(l, 1);
        } catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Exposed to Lua as GetGameObject. Argument 1 is the name and argument 2 a bool passed as
    /// ResMgr.GetGameObject's second parameter, and the GameObject it returns is pushed as the
    /// single result.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetGameObject_s(IntPtr l) {
        try {
            string name;

            checkType(l, 1, out name);

            bool push = true;
            checkType(l, 2, out push);
            UnityEngine.GameObject go = global::daldarel.res.ResMgr.GetGameObject(name, push);

            pushValue(l, go);
            return ok(l, 1);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Forwards the GameObject in argument 1 to ResMgr.DontDestroyOnLoad and returns only the
    /// success flag.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int DontDestroyOnLoad(IntPtr l) {
        try {
            UnityEngine.GameObject go;

            checkType(l, 1, out go);
            global::daldarel.res.ResMgr.DontDestroyOnLoad(go);
            return ok(l);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Parks a GameObject under ResMgr.RecycleBin instead of destroying it. Argument 2, noanim,
    /// decides how the object is hidden. A null object is skipped and the call still succeeds.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int DeactivateGo(IntPtr l) {
        try {
            UnityEngine.GameObject go;

            checkType(l, 1, out go);

            bool noanim = false;
            checkType(l, 2, out noanim);

            if (go != null) {
                var trans = go.transform;
                // Assigning transform.parent keeps the object's world position. That is why the
                // branches below reset localPosition when the object should sit at the bin's
                // origin.
                trans.parent = global::daldarel.res.ResMgr.RecycleBin;

                // With noanim, an object carrying an EffectReplay stays active, has that component
                // disabled and moves to the bin origin. Any other object is deactivated and keeps
                // its world position.
                if (noanim) {
                    global::daldarel.EffectReplay replay = go.GetComponent<global::daldarel.EffectReplay>();

                    if (replay != null) {
                        replay.enabled = false;
                        trans.localPosition = UnityEngine.Vector3.zero;
                    }
                    else {
                        go.SetActive(false);
                    }
                }
                else {
                    // Without noanim, the object stays active and is only moved to the bin origin.
                    trans.localPosition = UnityEngine.Vector3.zero;
                }

                // Transform.Find with a name and no slash looks only at direct children. If a
                // child named Animation has an Animation component, it is stopped in every branch,
                // whether or not the object itself was deactivated.
                UnityEngine.Transform t = trans.Find("Animation");

                if (t != null) {
                    UnityEngine.Animation animation = t.GetComponent<UnityEngine.Animation>();

                    if (animation != null) {
                        animation.Stop();
                    }
                }
            }

            return ok(l);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Moves the object from wherever DeactivateGo parked it to the scene root. Argument 2 is read
    /// as the immortal flag, and a null object is skipped.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int ActivateGo(IntPtr l) {
        try {
            UnityEngine.GameObject obj;

            checkType(l, 1, out obj);

            bool immortal = false;
            checkType(l, 2, out immortal);

            if (obj != null) {
                obj.transform.parent = null;

                // Activation happens only when the object is inactive or flagged immortal, and
                // never when it has an EffectReplay. This method does not change an EffectReplay's
                // enabled state, so an object parked by DeactivateGo with noanim stays active with
                // that component still disabled.
                if (immortal || !obj.activeSelf) {
                    if (obj.GetComponent<global::daldarel.EffectReplay>() == null) {
                        obj.SetActive(true);
                    }
                }
            }

            return ok(l);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Sets the canvas camera from ResMgr.GetUICam, but only for Screen Space Overlay and World
    /// Space canvases. Screen Space Camera canvases and objects without a Canvas are left as they
    /// are, and a null GameObject throws on GetComponent and is reported through error.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int AttachUICam(IntPtr l) {
        try {
            UnityEngine.GameObject go;

            checkType(l, 1, out go);

            UnityEngine.Canvas cvs = go.GetComponent<UnityEngine.Canvas>();

            if (cvs != null) {
                if (cvs.renderMode == UnityEngine.RenderMode.ScreenSpaceOverlay || cvs.renderMode == UnityEngine.RenderMode.WorldSpace) {
                    cvs.worldCamera = ResMgr.GetUICam();
                }
            }

            return ok(l);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns ResMgr.IsPrefabExist for the name in argument 1 as the single result.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int IsPrefabExist(IntPtr l) {
        try {
            string name;

            checkType(l, 1, out name);
            pushValue(l, global::daldarel.res.ResMgr.IsPrefabExist(name));
            return ok(l, 1);
        } catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Takes a path and a file name as two separate string arguments, in that order, and returns
    /// ResMgr.IsFileExist's bool as the single result.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int IsFileExist(IntPtr l) {
        try {
            string path;
            string file;

            checkType(l, 1, out path);
            checkType(l, 2, out file);
            pushValue(l, global::daldarel.res.ResMgr.IsFileExist(path, file));
            return ok(l, 1);
        } catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Copies the dictionary from ResMgr.GetObjsInfo into a new Lua table keyed by each entry's
    /// Key. Lua therefore gets a plain table rather than the C# object that GetObjsInfo_s pushes.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetObjsInfo(IntPtr l) {
        try {
            var ei = global::daldarel.res.ResMgr.GetObjsInfo();

            LuaDLL.lua_newtable(l);

            foreach (var e in ei) {
                pushValue(l, e.Value);
                // lua_setfield stores the value just pushed into the new table at -2, under the
                // entry's key, and pops it, so only the table remains on the stack.
                LuaDLL.lua_setfield(l, -2, e.Key);
            }

            return ok(l, 1);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the current value of ResMgr.lastGCResInfo, the same field the lastGCResInfo property
    /// reads, as a single result.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetGCResInfo(IntPtr l) {
        try {
            pushValue(l, global::daldarel.res.ResMgr.lastGCResInfo);
            return ok(l, 1);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns two results in this order: the bundle count from GetBundleCnt, then the value from
    /// GetBundleInfo. The two are separate calls, so the count is read before the info.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetBundleInfo(IntPtr l) {
        try {
            pushValue(l, global::daldarel.res.ResMgr.GetBundleCnt());
            pushValue(l, global::daldarel.res.ResMgr.GetBundleInfo());
            return ok(l, 2);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Pushes the immortal object with pushObject, whereas GetImmortalObject_s pushes the same
    /// value with pushValue.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetImmortalObject(IntPtr l) {
        try {
            pushObject(l, global::daldarel.res.ResMgr.GetImmortalObject());
            return ok(l, 1);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Calls ResMgr.ApplyInitFont and returns only the success flag.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int ApplyInitFont(IntPtr l) {
        try {
            global::daldarel.res.ResMgr.ApplyInitFont();
            return ok(l);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Forces a full collection of the .NET managed heap only. Lua's own collector and Unity's
    /// asset unloading are not part of this call.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GcCollect(IntPtr l) {
        try {
            GC.Collect();
            return ok(l);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Starts ResMgr.UnloadUnusedAssets; the two ISIn members below let Lua poll its state
    /// afterwards.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int UnloadUnusedAssets(IntPtr l) {
        try {
            global::daldarel.res.ResMgr.UnloadUnusedAssets();
            return ok(l);
        } catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the bool from ResMgr.ISInUnloadUnusedAssets as the single result.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int ISInUnloadUnusedAssets(IntPtr l) {
        try {
            bool result = global::daldarel.res.ResMgr.ISInUnloadUnusedAssets();
            pushValue(l, result);
            return ok(l, 1);
        } catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the bool from ResMgr.ISInloadUnusedAssets as the single result.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int ISInloadUnusedAssets(IntPtr l) {
        try {
            bool result = global::daldarel.res.ResMgr.ISInloadUnusedAssets();
            pushValue(l, result);
            return ok(l, 1);
        } catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Loads the scene named GameOver with Unity's default single mode, which replaces every scene
    /// currently loaded. The scene has to be included in the build, or Unity reports that it cannot
    /// be loaded.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int LoadEmptyScene(IntPtr l) {
        try {
            UnityEngine.SceneManagement.SceneManager.LoadScene("GameOver");
            return ok(l);
        } catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Forwards the bool in argument 1 to ResMgr.SetMonitorInstance and returns only the success
    /// flag.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetMonitorInstance(IntPtr l) {
        try
        {
            bool v;
            checkType(l, 1, out v);
            global::daldarel.res.ResMgr.SetMonitorInstance(v);
            return ok(l);
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    //返回每空栈数据的方式,返回使用ResMgr.instanceObjs数量
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetInstanceObjs(IntPtr l)
    {
        // Copies ResMgr.InstanceObjs into the table on top of the stack at keys 1..n, then empties
        // the list and returns n. An entry that is not a GameObject becomes nil through the as
        // cast, so the table can have holes while n still counts them. For example, with three
        // GameObjects the table gets t[1] to t[3] and 3 is returned.
        try
        {
            var obj = global::daldarel.res.ResMgr.InstanceObjs;
            if(obj.Count > 0)
            {
                for(int iLen = 0 ; iLen < obj.Count ; iLen++)
                {
                    UnityEngine.GameObject tmpObj = obj[iLen] as UnityEngine.GameObject;
                    pushValue(l, tmpObj);
                    // lua_rawseti stores the value just pushed into the table at -2 and pops it,
                    // so the stack stays the same size across iterations.
                    LuaDLL.lua_rawseti (l, -2, iLen+1);
                }
            }
            // The count is read before Clear; reading it afterwards would always return 0.
            int iCntInstance = obj.Count;
            obj.Clear();
            pushValue(l,iCntInstance);
            return ok(l, 1);
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Writes ResMgr.LoaderDump as UTF-8 to analyze_bundles.txt. This relative path resolves
    /// against the process working directory, an existing file is overwritten, and any I/O failure
    /// is reported through error.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int LoaderDump(IntPtr l) {
        try {
            System.IO.File.WriteAllBytes("analyze_bundles.txt", System.Text.Encoding.UTF8.GetBytes(global::daldarel.res.ResMgr.LoaderDump()));
            return ok(l);
        }
        catch (global::System.Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Reads a path only when exactly one argument is given, then returns the success flag.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int DumpObject(IntPtr l)
    {
        try
        {
            string path = "";
            if (LuaDLL.lua_gettop(l) == 1)
            {
                checkType(l, 1, out path);
            }
            return ok(l);
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns ResMgr.SprProxy as the single result.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetSprProxy( IntPtr l ) {
        try {
            pushValue(l, ResMgr.SprProxy);
            return ok(l, 1);
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the texture of ResMgr.SprProxy. A null SprProxy throws here, and Lua gets the error
    /// result.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetSprProxyTex( IntPtr l ) {
        try {
            pushValue(l, ResMgr.SprProxy.texture);
            return ok(l, 1);
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Reads argument 1 as a string array with checkType, while CheckAvatorInfo_s uses checkArray.
    /// The result of ResMgr.CheckAvatorInfo is pushed as a single value.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int CheckAvatorInfo( IntPtr l ) {
        try {
            string[] paths;
            checkType(l, 1, out paths);

            pushValue(l, ResMgr.CheckAvatorInfo(paths));
            return ok(l, 1);
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Every _s member from here on follows the same pattern: push true, then any results, and
    /// return the total count; an exception produces error(l, e) instead. Here the ILoader from
    /// ResMgr.GetLoader is the second value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetLoader_s(IntPtr l)
    {
       try
       {
            global::daldarel.res.ILoader retObj = ResMgr.GetLoader();
            pushValue(l, true);
            pushValue( l, retObj );
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    //普通的静态方法调用，无可选参数的情况
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int Init_s(IntPtr l)
    {
       // Runs ResMgr.Init and returns only the true flag; the Inited property can be read or
       // written separately.
       try
       {
            
            ResMgr.Init();
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    /// <summary>
    /// Arguments, in order, are an int level, a level name and an additive flag, and each is
    /// converted with checkType before ResMgr.LoadLevelAsync is called. Only true is returned.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int LoadLevelAsync_s(IntPtr l)
    {
       try
       {
            int _level;
            checkType(l, 1, out _level);
            string levelName;
            checkType(l, 2, out levelName);
            bool additive;
            checkType(l, 3, out additive);
            ResMgr.LoadLevelAsync(_level, levelName, additive);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int UnloadLevel_s(IntPtr l)
    {
       try
       {
            // Unloads the level named in argument 1 and returns only true.
            string levelName;
            checkType(l, 1, out levelName);
            ResMgr.UnloadLevel(levelName);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    //数组做参数的情况
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int PreloadAssetsAsync_s(IntPtr l)
    {
       // Unlike the hand-written PreloadAssetsAsync, checkArray converts the name array and
       // checkType reads the flag in argument 3. There is no count override and no logging of
       // empty names.
       try
       {
            int _level;
            checkType(l, 1, out _level);
            string[] levels;
            checkArray(l, 2, out levels);
            bool addPath;
            checkType(l, 3, out addPath);
            ResMgr.PreloadAssetsAsync(_level, levels, addPath);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int PreloadImmortalAssets_s(IntPtr l)
    {
       // Array counterpart of the hand-written PreloadImmortalAssets. The int and the name array
       // are passed through without a count argument or any logging.
       try
       {
            int _level;
            checkType(l, 1, out _level);
            string[] levels;
            checkArray(l, 2, out levels);
            ResMgr.PreloadImmortalAssets(_level, levels);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    //string的情况
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int PreloadAsset_s(IntPtr l)
    {
       // Preloads one asset by name and returns only true.
       try
       {
            string name;
            checkType(l, 1, out name);
            ResMgr.PreloadAsset(name);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    //无参数返回值的情况
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int LoadSync_s(IntPtr l)
    {
       // Calls ResMgr.LoadSync with the path in argument 1. Nothing from the load is returned,
       // only true.
       try
       {
            string path;
            checkType(l, 1, out path);
            ResMgr.LoadSync(path);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    //Action回调的情况
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int LoadAssetWithCallback_s(IntPtr l)
    {
       // checkDelegate turns argument 2 into an Action<string> that wraps the Lua function, and
       // ResMgr.LoadAssetWithCallback receives it together with the path.
       try
       {
            string path;
            checkType(l, 1, out path);
            System.Action<String> call;
            checkDelegate(l, 2, out call);
            ResMgr.LoadAssetWithCallback(path, call);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int UnloadAssets_s(IntPtr l)
    {
       // All three arguments are converted: the name array, a count forwarded unchanged, and
       // autoClean. The hand-written UnloadAssets always passes -1 as the count instead.
       try
       {
            string[] resNames;
            checkArray(l, 1, out resNames);
            int Num;
            checkType(l, 2, out Num);
            bool autoClean;
            checkType(l, 3, out autoClean);
            ResMgr.UnloadAssets(resNames, Num, autoClean);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    //返回值是UnityEngine.GameObject的情况
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetUI_s(IntPtr l)
    {
       // Returns true and then the GameObject from ResMgr.GetUI for the name in argument 1.
       try
       {
            string name;
            checkType(l, 1, out name);
            UnityEngine.GameObject o = ResMgr.GetUI(name);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    //返回值是UnityEngine.Camera
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetUICam_s(IntPtr l)
    {
       // Returns true and then the Camera from ResMgr.GetUICam; AttachUICam assigns this same
       // camera to canvases.
       try
       {
            UnityEngine.Camera o = ResMgr.GetUICam();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    //返回值是ResProgress的情况
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetProgressUI_s(IntPtr l)
    {
       // Returns true and then the ResProgress from ResMgr.GetProgressUI.
       try
       {
            global::daldarel.res.ResProgress o = ResMgr.GetProgressUI();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int UnloadUI_s(IntPtr l)
    {
       // Calls ResMgr.UnloadUI with the name in argument 1 and returns only true.
       try
       {
            string name;
            checkType(l, 1, out name);
            ResMgr.UnloadUI(name);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetAnimClip_s(IntPtr l)
    {
       // Returns true and then the AnimationClip from ResMgr.GetAnimClip for the name in argument
       // 1.
       try
       {
            string _animName;
            checkType(l, 1, out _animName);
            UnityEngine.AnimationClip o = ResMgr.GetAnimClip(_animName);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    //引用类型参数使用checkType
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int ReleaseAnimClip_s(IntPtr l)
    {
       // Accepts any UnityEngine.Object, not only an AnimationClip, and hands it to
       // ResMgr.ReleaseAnimClip.
       try
       {
            UnityEngine.Object animClip;
            checkType(l, 1, out animClip);
            ResMgr.ReleaseAnimClip(animClip);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetAudioClip_s(IntPtr l)
    {
       // Returns true and then the AudioClip from ResMgr.GetAudioClip.
       try
       {
            string name;
            checkType(l, 1, out name);
            UnityEngine.AudioClip o = ResMgr.GetAudioClip(name);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetTextAsset_s(IntPtr l)
    {
       // The byte array from ResMgr.GetTextAsset is pushed with pushValue as the second result.
       try
       {
            string _resName;
            checkType(l, 1, out _resName);
            byte[] o = ResMgr.GetTextAsset(_resName);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int AddPreloadRes_s(IntPtr l)
    {
       // Forwards the GameObject in argument 1 to ResMgr.AddPreloadRes.
       try
       {
            UnityEngine.GameObject go;
            checkType(l, 1, out go);
            ResMgr.AddPreloadRes(go);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsAssetLoaded_s(IntPtr l)
    {
       // Returns true and then ResMgr.IsAssetLoaded's bool; the local named ok holds that bool.
       try
       {
            string name;
            checkType(l, 1, out name);
            bool ok = ResMgr.IsAssetLoaded(name);
            pushValue(l, true);
            pushValue(l, ok);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int ClearAll_s(IntPtr l)
    {
       // Calls ResMgr.ClearAll and returns only true.
       try
       {
            ResMgr.ClearAll();
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int RestartGame_s(IntPtr l)
    {
       // Forwards the activeLua bool to ResMgr.RestartGame.
       try
       {
            bool activeLua;
            checkType(l, 1, out activeLua);
            ResMgr.RestartGame(activeLua);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int AddImmortalObject_s(IntPtr l)
    {
       // Forwards the GameObject to ResMgr.AddImmortalObject; GetImmortalObject and
       // GetImmortalObject_s read ResMgr's immortal object back.
       try
       {
            UnityEngine.GameObject go;
            checkType(l, 1, out go);
            ResMgr.AddImmortalObject(go);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int DontDestroyOnLoad_s(IntPtr l)
    {
       // Generic wrapper for ResMgr.DontDestroyOnLoad; it pushes true itself instead of going
       // through ok.
       try
       {
            UnityEngine.GameObject go;
            checkType(l, 1, out go);
            ResMgr.DontDestroyOnLoad(go);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int ReportLvLoadingProgress_s(IntPtr l)
    {
       // Forwards the int progress value unchanged; no range check happens here.
       try
       {
            int Progress;
            checkType(l, 1, out Progress);
            ResMgr.ReportLvLoadingProgress(Progress);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int LoadStreamingAsset_s(IntPtr l)
    {
       // Calls ResMgr.LoadStreamingAsset with the name and returns only true. The bytes themselves
       // are not part of this call's results.
       try
       {
            string name;
            checkType(l, 1, out name);
            ResMgr.LoadStreamingAsset(name);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int LoadSprAtlas_s(IntPtr l)
    {
       // Calls ResMgr.LoadSprAtlas with the path in argument 1.
       try
       {
            string path;
            checkType(l, 1, out path);
            ResMgr.LoadSprAtlas(path);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int InitWithScript_s(IntPtr l)
    {
       // checkArray converts argument 1 into a byte array before ResMgr.InitWithScript is called.
       try
       {
            byte[] data;
            checkArray(l, 1, out data);
            ResMgr.InitWithScript(data);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int gc_s(IntPtr l)
    {
       // Unlike the hand-written gc, this runs ResMgr.gc without reporting or clearing
       // deathAssets, so dead names stay in the set until a reporting call drains them.
       try
       {
            ResMgr.gc();
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int UnloadUnusedAssets_s(IntPtr l)
    {
       // Starts ResMgr.UnloadUnusedAssets and returns only true.
       try
       {
            ResMgr.UnloadUnusedAssets();
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    //bool类型的返回值
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int ISInUnloadUnusedAssets_s(IntPtr l)
    {
       // Returns true and then the bool from ResMgr.ISInUnloadUnusedAssets.
       try
       {
                bool retOk =  ResMgr.ISInUnloadUnusedAssets();
            pushValue(l, true);
            pushValue(l, retOk);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int ISInloadUnusedAssets_s(IntPtr l)
    {
       // Returns true and then the bool from ResMgr.ISInloadUnusedAssets.
       try
       {
                bool retOk =  ResMgr.ISInloadUnusedAssets();
            pushValue(l, true);
            pushValue(l, retOk);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetFont_s(IntPtr l)
    {
       // Returns true and then the Font from ResMgr.GetFont.
       try
       {
            UnityEngine.Font o = ResMgr.GetFont();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int ApplyInitFont_s(IntPtr l)
    {
       // Calls ResMgr.ApplyInitFont and returns only true.
       try
       {
            ResMgr.ApplyInitFont();
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int RequestCharacterInFontTexture_s(IntPtr l)
    {
       // Arguments are the text, an int font size and a style integer, in that order.
       try
       {
            string text;
            checkType(l, 1, out text);
            int fontSize;
            checkType(l, 2, out fontSize);
            UnityEngine.FontStyle style = UnityEngine.FontStyle.Normal;
            // luaL_checkinteger raises a Lua error if argument 3 is not an integer. The number is
            // cast to FontStyle without a range check, so 0 gives Normal and 1 gives Bold.
            style = (UnityEngine.FontStyle)LuaDLL.luaL_checkinteger(l, 3);
            ResMgr.RequestCharacterInFontTexture(text, fontSize, style);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetMaterial_s(IntPtr l)
    {
       // Returns true and then the Material from ResMgr.GetMaterial.
       try
       {
            string name;
            checkType(l, 1, out name);
            UnityEngine.Material o = ResMgr.GetMaterial(name);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetShader_s(IntPtr l)
    {
       // Takes the shader name first and the path second, and returns true followed by the Shader.
       try
       {
            string shaderName;
            checkType(l, 1, out shaderName);
            string path;
            checkType(l, 2, out path);
            UnityEngine.Shader o = ResMgr.GetShader(shaderName, path);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetCommonAsset_s(IntPtr l)
    {
       // Returns true and then the UnityEngine.Object from ResMgr.GetCommonAsset.
       try
       {
            string name;
            checkType(l, 1, out name);
            UnityEngine.Object o = ResMgr.GetCommonAsset(name);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetLoaderThreadPriority_s(IntPtr l)
    {
       // Forwards the int priority unchanged to ResMgr.SetLoaderThreadPriority.
       try
       {
            int priority;
            checkType(l, 1, out priority);
            ResMgr.SetLoaderThreadPriority(priority);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    //参数为string的返回值为bool类型
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsPrefabExist_s(IntPtr l)
    {
       // Returns true and then ResMgr.IsPrefabExist's bool.
       try
       {
            string name;
            checkType(l, 1, out name);
            bool ok =  ResMgr.IsPrefabExist(name);
            pushValue(l, true);
            pushValue(l, ok);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsFileExist_s(IntPtr l)
    {
       // Path first, file name second, as in the hand-written IsFileExist; returns true and then
       // the bool.
       try
       {
            string _path;
            checkType(l, 1, out _path);
            string _file;
            checkType(l, 2, out _file);
            bool ok = ResMgr.IsFileExist(_path, _file);
            pushValue(l, true);
            pushValue(l, ok);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    //Dictionary类型的返回值
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetObjsInfo_s(IntPtr l)
    {
       // Pushes the dictionary from GetObjsInfo as a C# object with pushValue, while the
       // hand-written GetObjsInfo copies it into a plain Lua table.
       try
       {
            var o = ResMgr.GetObjsInfo();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnPreloadDone_s(IntPtr l)
    {
       // Passes the array and an explicit length straight through, without batching. The
       // hand-written OnPreloadDone splits long lists into chunks of MAX_ARRAY_CNT.
       try
       {
            string[] resNames;
            checkArray(l, 1, out resNames);
            int len;
            checkType(l, 2, out len);
            ResMgr.OnPreloadDone(resNames, len);
            pushValue(l, true);
            return 1;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    //引用类型参数的情况使用checkType
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnDestroyObj_s(IntPtr l)
    {
       // The second result is ResMgr.OnDestroyObj's bool for the object in argument 1.
       try
       {
            UnityEngine.Object o;
            checkType(l, 1, out o);
            bool isStateDel = ResMgr.OnDestroyObj(o);
            pushValue(l, true);
            pushValue(l, isStateDel);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int NewGameObject_s(IntPtr l)
    {
       // checkParams gathers argument 2 and every argument after it into the Type array, so Lua
       // passes component types as trailing arguments after the name.
       try
       {
            string name;
            checkType(l, 1, out name);
            System.Type[] types;
            checkParams(l, 2, out types);

            UnityEngine.GameObject o = ResMgr.NewGameObject(name,types);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
       }
       catch( Exception e )
       {
            return error(l, e);
       }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int CopyGameObject_s(IntPtr l)
    {
        // Returns true and then the copy made by ResMgr.CopyGameObject.
        try
        {
            UnityEngine.GameObject o;
            checkType(l, 1, out o);

            UnityEngine.GameObject obj = ResMgr.CopyGameObject(o);
            pushValue(l, true);
            pushValue(l, obj);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int InstanceObject_s(IntPtr l)
    {
        // Returns true and then the object returned by ResMgr.InstanceObject for the object in
        // argument 1.
        try
        {
            UnityEngine.Object o;
            checkType(l, 1, out o);
            UnityEngine.Object obj = ResMgr.InstanceObject(o);
            pushValue(l, true);
            pushValue(l, obj);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetMonitorInstance_s(IntPtr l)
    {
        // Forwards the bool to ResMgr.SetMonitorInstance and returns only true.
        try
        {
            bool v;
            checkType(l, 1, out v);
            ResMgr.SetMonitorInstance(v);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetImmortalObject_s(IntPtr l)
    {
        // Pushes the immortal object with pushValue, whereas GetImmortalObject uses pushObject.
        try
        {
            UnityEngine.GameObject obj = ResMgr.GetImmortalObject();
            pushValue(l, true);
            pushValue(l, obj);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int LoaderDump_s(IntPtr l)
    {
        // Returns the dump text to Lua instead of writing analyze_bundles.txt as LoaderDump does.
        try
        {
            string o = ResMgr.LoaderDump();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int CheckAvatorInfo_s(IntPtr l)
    {
        // Converts argument 1 with checkArray and returns true followed by the string array from
        // ResMgr.CheckAvatorInfo.
        try
        {
            string[] paths;
            checkArray(l, 1, out paths);

            string[] o = ResMgr.CheckAvatorInfo(paths);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsAssetAlive_s(IntPtr l)
    {
        // This is the same check TryUnloadAsset uses to decide whether to unload a name.
        try
        {
            string path;
            checkType(l, 1, out path);

            bool b = ResMgr.IsAssetAlive(path);
            pushValue(l, true);
            pushValue(l, b);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GCOneStep_s(IntPtr l)
    {
        // Runs one step without reporting or clearing deathAssets, unlike gc_one_step.
        try
        {
            ResMgr.GCOneStep();
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetBundleCnt_s(IntPtr l)
    {
        // Returns true and then the int from ResMgr.GetBundleCnt.
        try
        {
            int n = ResMgr.GetBundleCnt();
            pushValue(l, true);
            pushValue(l, n);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int GetBundleInfo_s(IntPtr l)
    {
        // Returns true and then the string from ResMgr.GetBundleInfo.
        try
        {
            string s = ResMgr.GetBundleInfo();
            pushValue(l, true);
            pushValue(l, s);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int ClearBooks_s(IntPtr l)
    {
        // Calls ResMgr.ClearBooks and returns only true.
        try
        {
            ResMgr.ClearBooks();
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int RefResName_s(IntPtr l)
    {
        // Forwards the name to ResMgr.RefResName and returns only true.
        try
        {
            string name;
            checkType(l, 1, out name);
            ResMgr.RefResName(name);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int UnrefResName_s(IntPtr l)
    {
        // Forwards the name to ResMgr.UnrefResName and returns only true.
        try
        {
            string name;
            checkType(l, 1, out name);
            ResMgr.UnrefResName(name);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int TestResUnload_s(IntPtr l)
    {
        // Forwards the name to ResMgr.TestResUnload and returns only true.
        try
        {
            string name;
            checkType(l, 1, out name);
            ResMgr.TestResUnload(name);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsResInUse_s(IntPtr l)
    {
        // Returns true and then ResMgr.IsResInUse's bool for the name.
        try
        {
            string name;
            checkType(l, 1, out name);
            bool b = ResMgr.IsResInUse(name);
            pushValue(l, true);
            pushValue(l, b);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    //读属性
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_UICam(IntPtr l)
    {
       // Property getters push true and then the current value, and return 2.
       try
       {
            pushValue(l, true);
            pushValue(l,ResMgr.UICam);
            return 2;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    //写属性类型与reander属性一致
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_UICam(IntPtr l)
    {
       try
       {
            // Property setters read the new value from stack slot 2, leave slot 1 unread, and
            // assign it directly to the ResMgr member.
            UnityEngine.Camera v;
            checkType(l, 2, out v);
            ResMgr.UICam = v;
            pushValue(l, true);
            return 1;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    //读属性
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_SprProxy(IntPtr l)
    {
       try
       {
            // Returns the sprite currently stored in ResMgr.SprProxy, the same value GetSprProxy
            // returns.
            pushValue(l, true);
            pushValue(l,ResMgr.SprProxy);
            return 2;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    //写属性类型与reander属性一致
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_SprProxy(IntPtr l)
    {
       try
       {
            // Replaces ResMgr.SprProxy, which changes what GetSprProxy and GetSprProxyTex return
            // afterwards.
            UnityEngine.Sprite v;
            checkType(l, 2, out v);
            ResMgr.SprProxy = v;
            pushValue(l, true);
            return 1;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    //读属性
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_progressUI(IntPtr l)
    {
       try
       {
            // Reads ResMgr.progressUI directly, separate from the GetProgressUI_s call.
            pushValue(l, true);
            pushValue(l,ResMgr.progressUI);
            return 2;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    //写属性类型与reander属性一致
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_progressUI(IntPtr l)
    {
       try
       {
            // Assigns a ResProgress from slot 2 to ResMgr.progressUI.
            global::daldarel.res.ResProgress v;
            checkType(l, 2, out v);
            ResMgr.progressUI = v;
            pushValue(l, true);
            return 1;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_Inited(IntPtr l)
    {
       try
       {
            // Reads the ResMgr.Inited flag.
            pushValue(l, true);
            pushValue(l,ResMgr.Inited);
            return 2;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    //写属性类型与reander属性一致
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_Inited(IntPtr l)
    {
       try
       {
            // Writing Inited changes only the flag; Init is not called.
            bool v;
            checkType(l, 2, out v);
            ResMgr.Inited = v;
            pushValue(l, true);
            return 1;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_StartUpdateAction(IntPtr l)
    {
       try
       {
            System.Action v;
            // checkDelegate returns an op code: 0 replaces the delegate, 1 adds v and 2 removes
            // it. Any other value leaves the delegate unchanged, yet true is still returned.
            int op = checkDelegate(l, 2, out v);
            if (op == 0) ResMgr.StartUpdateAction = v;
            else if (op == 1) ResMgr.StartUpdateAction += v;
            else if(op == 2) ResMgr.StartUpdateAction -= v;
            pushValue(l, true);
            return 1;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    //读属性
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_RecycleBin(IntPtr l)
    {
       try
       {
            // DeactivateGo parents objects under this transform, so the value read here is where
            // parked objects live.
            pushValue(l, true);
            pushValue(l,ResMgr.RecycleBin);
            return 2;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    //写属性类型与reander属性一致
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_RecycleBin(IntPtr l)
    {
       try
       {
            // Replacing RecycleBin changes where later DeactivateGo calls park objects. A null
            // transform makes them move to the scene root instead.
            UnityEngine.Transform v;
            checkType(l, 2, out v);
            ResMgr.RecycleBin = v;
            pushValue(l, true);
            return 1;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_loadedStreamingAsset(IntPtr l)
    {
       try
       {
            // Pushes the byte array with pushValue, whereas GetLastStreamingAsset pushes it as a
            // Lua string.
            pushValue(l, true);
            pushValue(l,ResMgr.loadedStreamingAsset);
            return 2;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    //写属性类型与reander属性一致
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_loadedStreamingAsset(IntPtr l)
    {
       try
       {
            // checkArray converts slot 2 into the byte array that replaces
            // ResMgr.loadedStreamingAsset.
            byte[] v;
            checkArray(l, 2, out v);
            ResMgr.loadedStreamingAsset = v;
            pushValue(l, true);
            return 1;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_lastGCResInfo(IntPtr l)
    {
       try
       {
            // Reads the same field that GetGCResInfo returns.
            pushValue(l, true);
            pushValue(l,ResMgr.lastGCResInfo);
            return 2;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_lastGCResInfo(IntPtr l)
    {
       try
       {
            // Replaces ResMgr.lastGCResInfo with the string in slot 2.
            string v;
            checkType(l, 2, out v);
            ResMgr.lastGCResInfo = v;
            pushValue(l, true);
            return 1;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_deathAssets(IntPtr l)
    {
       try
       {
            // Pushes the HashSet itself as an object; gc and gc_one_step drain it after each run.
            pushValue(l, true);
            pushValue(l,ResMgr.deathAssets);
            return 2;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    //写属性类型与reander属性一致
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_deathAssets(IntPtr l)
    {
       try
       {
            // Replaces the whole set, and gc and gc_one_step then enumerate and clear the new one.
            // A null set makes their foreach throw, and the error reaches Lua.
            global::System.Collections.Generic.HashSet<string> v;
            checkType(l, 2, out v);
            ResMgr.deathAssets = v;
            pushValue(l, true);
            return 1;
       }
       catch(Exception e)
       {
            return error(l, e);
       }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_InstanceObjs(IntPtr l)
    {
        try
        {
            // Pushes the InstanceObjs list; GetInstanceObjs empties this list each time it copies
            // it out.
            pushValue(l, true);
            pushValue(l, ResMgr.InstanceObjs);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
	
    /// <summary>
    /// Builds the Lua type table for daldarel.res.ResMgr; every member below is written into the
    /// table opened by the first call.
    /// </summary>
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l, "daldarel.res.ResMgr");
        addMember(l, GetLoader_s);
        addMember(l, Init_s);
        addMember(l, LoadLevelAsync_s);
        addMember(l, UnloadLevel_s);
        addMember(l, PreloadAssetsAsync_s);
        addMember(l, PreloadImmortalAssets_s);
        addMember(l, PreloadAsset_s);
        addMember(l, LoadSync_s);
        addMember(l, LoadAssetWithCallback_s);
        addMember(l, UnloadAssets_s);
        addMember(l, GetUI_s);
        addMember(l, GetUICam_s);
        addMember(l, GetProgressUI_s);
        addMember(l, UnloadUI_s);
        addMember(l, GetAnimClip_s);
        addMember(l, ReleaseAnimClip_s);
        addMember(l, GetAudioClip_s);
        addMember(l, GetTextAsset_s);
        addMember(l, AddPreloadRes_s);
        addMember(l, IsAssetLoaded_s);
        addMember(l, ClearAll_s);
        addMember(l, RestartGame_s);
        addMember(l, AddImmortalObject_s);
        addMember(l, DontDestroyOnLoad_s);
        addMember(l, ReportLvLoadingProgress_s);
        addMember(l, LoadStreamingAsset_s);
        addMember(l, LoadSprAtlas_s);
        addMember(l, InitWithScript_s);
        addMember(l, gc_s);
        addMember(l, UnloadUnusedAssets_s);
        addMember(l, ISInUnloadUnusedAssets_s);
        addMember(l, ISInloadUnusedAssets_s);
        addMember(l, GetFont_s);
        addMember(l, ApplyInitFont_s);
        addMember(l, RequestCharacterInFontTexture_s);
        addMember(l, GetMaterial_s);
        addMember(l, GetShader_s);
        addMember(l, GetCommonAsset_s);
        addMember(l, SetLoaderThreadPriority_s);
        addMember(l, IsPrefabExist_s);
        addMember(l, IsFileExist_s);
        addMember(l, GetObjsInfo_s);
        addMember(l, OnPreloadDone_s);
        addMember(l, OnDestroyObj_s);
        addMember(l, NewGameObject_s);
        addMember(l, CopyGameObject_s);
        addMember(l, InstanceObject_s);
        addMember(l, SetMonitorInstance_s);
        addMember(l, GetImmortalObject_s);
        addMember(l, LoaderDump_s);
        addMember(l, CheckAvatorInfo_s);
        addMember(l, IsAssetAlive_s);
        addMember(l, GCOneStep_s);
        addMember(l, GetBundleCnt_s);
        addMember(l, GetBundleInfo_s);
        addMember(l, ClearBooks_s);
        addMember(l, RefResName_s);
        addMember(l, UnrefResName_s);
        addMember(l, TestResUnload_s);
        addMember(l, IsResInUse_s);
        // Hand-written members are added after the generic _s wrappers and use the explicit Lua
        // names from addExtraMembers.
        addExtraMembers(l);
        addMember(l, "UICam", get_UICam, set_UICam, false);
        addMember(l, "SprProxy", get_SprProxy, set_SprProxy, false);
        addMember(l, "progressUI", get_progressUI, set_progressUI, false);
        addMember(l, "Inited", get_Inited, set_Inited, false);
        // The getter is null, so StartUpdateAction can only be written from Lua.
        addMember(l, "StartUpdateAction",null, set_StartUpdateAction, false);
        addMember(l, "RecycleBin", get_RecycleBin, set_RecycleBin, false);
        addMember(l, "loadedStreamingAsset", get_loadedStreamingAsset, set_loadedStreamingAsset, false);
        addMember(l, "lastGCResInfo", get_lastGCResInfo, set_lastGCResInfo, false);
        addMember(l, "deathAssets", get_deathAssets, set_deathAssets, false);
        // The setter is null, so InstanceObjs can only be read from Lua.
        addMember(l, "InstanceObjs", get_InstanceObjs, null, false);
        // Finishes the table with no parent type and binds it to the ResMgr type.
        createTypeMetatable(l, null, typeof(global::daldarel.res.ResMgr));
    }
}
