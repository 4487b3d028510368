/*
 * Bridges Lua to M1PathFinder. Static functions pass a string to LoadAStarData,
 * LoadAStarDataAndActive, ActivePathData and RemovePathData. Instance functions call Init, Reset
 * and FindPath, and CheckDone reports the integer from GetPathData. When a point list exists,
 * CheckDone also copies the points into a table passed by the caller. Static bindings end in _s in
 * C# but are registered without that suffix, and Instance exposes the static
 * M1PathFinder.Instance.
 */
using SLua;
using System;
using System.Collections.Generic;
using daldarel.Misc;
using UnityEngine;
public class Lua_daldarel_Misc_M1PathFinder : LuaObject
{
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int Init(IntPtr l)
    {
        try
        {
            M1PathFinder instance = (M1PathFinder) LuaObject.checkSelf(l);
            IntPtr ptr;
            LuaObject.checkType(l, 2, out ptr);
            instance.Init();
            return LuaObject.ok(l, 0);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int Reset(IntPtr l)
    {
        try
        {
            ((M1PathFinder) LuaObject.checkSelf(l)).Reset();
            return LuaObject.ok(l, 0);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int LoadAStarData_s(IntPtr l)
    {
        try
        {
            string str;
            // Slot 1 holds the string because static bindings get no self; the next three
            // functions follow the same pattern.
            LuaObject.checkType(l, 1, out str);
            M1PathFinder.LoadAStarData(str);
            return LuaObject.ok(l, 0);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int LoadAStarDataAndActive_s(IntPtr l)
    {
        try
        {
            string str;
            LuaObject.checkType(l, 1, out str);
            M1PathFinder.LoadAStarDataAndActive(str);
            return LuaObject.ok(l, 0);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int ActivePathData_s(IntPtr l)
    {
        try
        {
            string str;
            LuaObject.checkType(l, 1, out str);
            M1PathFinder.ActivePathData(str);
            return LuaObject.ok(l, 0);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int RemovePathData_s(IntPtr l)
    {
        try
        {
            string str;
            LuaObject.checkType(l, 1, out str);
            M1PathFinder.RemovePathData(str);
            return LuaObject.ok(l, 0);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int FindPath(IntPtr l)
    {
        try
        {
            M1PathFinder instance = (M1PathFinder) LuaObject.checkSelf(l);
            string str;
            LuaObject.checkType(l, 2, out str);
            float f;
            LuaObject.checkType(l, 3, out f);
            float f2;
            LuaObject.checkType(l, 4, out f2);
            float f3;
            LuaObject.checkType(l, 5, out f3);
            float f4;
            LuaObject.checkType(l, 6, out f4);
            // Slots 2 to 6 are the string followed by the four floats, in the order FindPath takes
            // them.
            bool flag = instance.FindPath(str, f, f2, f3, f4);
            LuaObject.pushValue(l, flag);
            return LuaObject.ok(l, 1);
        }
        catch (Exception exception)
        {
            // Unlike the other bindings, a failure here is only logged as a warning. The call
            // still reports success with no result, so the script keeps running and gets no
            // boolean from FindPath.
            daldarel.Service.Log.UnityWarning.Invoke("[M1PathFinder]:Failed to call FindPath\n" + exception.ToString());
            return LuaObject.ok(l, 0);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int CheckDone(IntPtr l)
    {
        try
        {
            List<Vector3> list;
            // The integer from GetPathData is pushed first as the status result, and list is
            // filled through the out parameter.
            int pathData = ((M1PathFinder) LuaObject.checkSelf(l)).GetPathData(out list);
            LuaDLL.lua_pushinteger(l, pathData);
            // Points are returned only when list is not null; otherwise the script gets the status
            // alone.
            if (list != null)
            {
                int num2 = 1;
                for (int i = 0; i < list.Count; i = i + 1)
                {
                    Vector3 vector = list[i];
                    LuaDLL.lua_pushnumber(l, (double) vector.x);
                    // Index 2 is absolute, so it keeps pointing at the caller's second argument,
                    // the table being filled, while values are pushed on top. Each point takes
                    // three consecutive entries x, y, z.
                    LuaDLL.lua_rawseti(l, 2, num2);
                    num2 = num2 + 1;
                    LuaDLL.lua_pushnumber(l, (double) vector.y);
                    LuaDLL.lua_rawseti(l, 2, num2);
                    num2 = num2 + 1;
                    LuaDLL.lua_pushnumber(l, (double) vector.z);
                    LuaDLL.lua_rawseti(l, 2, num2);
                    num2 = num2 + 1;
                }
                // This count is points, not entries: two points fill indexes 1 to 6 and push 2.
                // The script then gets the status and the point count as two results.
                LuaDLL.lua_pushinteger(l, list.Count);
                return LuaObject.ok(l, 2);
            }
            return LuaObject.ok(l, 1);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_Instance(IntPtr l)
    {
        try
        {
            // Pushes the static M1PathFinder.Instance as the property value.
            LuaObject.pushValue(l, (object) M1PathFinder.Instance);
            return LuaObject.ok(l, 1);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }

    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "daldarel.Misc.M1PathFinder");
        // Instance members take self at slot 1; the four added with false are static and read
        // their string from slot 1.
        LuaUtil.addMember(l, Init, "Init", true);
        LuaUtil.addMember(l, Reset, "Reset", true);
        LuaUtil.addMember(l, CheckDone, "CheckDone", true);
        LuaUtil.addMember(l, FindPath, "FindPath", true);
        LuaUtil.addMember(l, LoadAStarData_s, "LoadAStarData", false);
        LuaUtil.addMember(l, LoadAStarDataAndActive_s, "LoadAStarDataAndActive", false);
        LuaUtil.addMember(l, ActivePathData_s, "ActivePathData", false);
        LuaUtil.addMember(l, RemovePathData_s, "RemovePathData", false);
        // Instance is registered as a static property with a getter and a null setter, so Lua can
        // read it but has no setter to call.
        LuaObject.addMember(l, "Instance", get_Instance, null, false);
        LuaObject.createTypeMetatable(l, null, typeof (M1PathFinder));
    }
}
