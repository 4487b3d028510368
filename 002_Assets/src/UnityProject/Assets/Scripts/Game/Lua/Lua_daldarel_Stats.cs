/*
 * Exposes the daldarel.Stats value type to Lua through SLua, with a constructor plus a getter and
 * a setter for each of its ten fields. Every callback pushes a true status flag before any result,
 * and its return value counts the flag plus the results. Getters copy the struct from stack slot 1
 * and push one field. Setters copy the struct, change one field and then call setBack so the
 * Lua-side value keeps the change. reg builds the type table from these callbacks and registers it
 * with System.ValueType as the base type.
 */
using System;


using SLua;


/// <summary>
/// Preserve stops Unity's code stripping from removing these callbacks, which C# never calls
/// directly and which are reached only through the delegates handed over in reg.
/// </summary>
[UnityEngine.Scripting.Preserve]

public class Lua_daldarel_Stats : LuaObject {

    /// <summary>
    /// MonoPInvokeCallback lets the native Lua runtime call this static method, which ahead-of-time
    /// compiled builds need.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int constructor(System.IntPtr l) {

        try {

            daldarel.Stats o;

            // No arguments are read from the Lua stack, so anything passed to the constructor from
            // Lua is ignored.
            o=new daldarel.Stats();

            pushValue(l,true);

            pushValue(l,o);

            // Two results: the status flag and the new Stats value.
            return 2;

        }

        catch(Exception e) {

            // The exception is passed to Lua as an error instead of crossing the native boundary,
            // and error's return value becomes the callback's result count.
            return error(l,e);

        }

    }

    /// <summary>
    /// Read accessor for drawcall, the model for every get_ callback in this class.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int get_drawcall(System.IntPtr l) {

        try {

            daldarel.Stats self;

            // Slot 1 holds the receiver, and checkValueType copies the struct out of it into self.
            checkValueType<daldarel.Stats>(l,1,out self);

            pushValue(l,true);

            pushValue(l,self.drawcall);

            // Two results, the status flag then the field value.
            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// Write accessor for drawcall, the model for every set_ callback here; Lua code such as
    /// stats.drawcall = 120 arrives with the struct at slot 1 and 120 at slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int set_drawcall(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            long v;

            // The new value is read from slot 2 as a long.
            checkType(l,2,out v);

            self.drawcall=v;

            // self is a copy of the struct, so without setBack the Lua value at slot 1 would keep
            // its old drawcall and the assignment would be lost.
            setBack(l,self);

            pushValue(l,true);

            // Only the status flag is returned, because a setter yields no value.
            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// Same pattern as get_drawcall, for verts.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int get_verts(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            pushValue(l,true);

            pushValue(l,self.verts);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// verts is read as a long and written back with setBack.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int set_verts(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            long v;

            checkType(l,2,out v);

            self.verts=v;

            setBack(l,self);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// Read accessor for tris.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int get_tris(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            pushValue(l,true);

            pushValue(l,self.tris);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// tris is read as a long; drawcall, verts, tris, setPassCalls, assetCount, objectCount and
    /// monoMems are all set from longs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int set_tris(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            long v;

            checkType(l,2,out v);

            self.tris=v;

            setBack(l,self);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// Read accessor for setPassCalls.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int get_setPassCalls(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            pushValue(l,true);

            pushValue(l,self.setPassCalls);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// setPassCalls uses the same long path as drawcall.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int set_setPassCalls(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            long v;

            checkType(l,2,out v);

            self.setPassCalls=v;

            setBack(l,self);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// Read accessor for usedMems.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int get_usedMems(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            pushValue(l,true);

            pushValue(l,self.usedMems);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// usedMems is set from a float, unlike the counter fields, so a Lua value of 512.5 keeps its
    /// fraction.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int set_usedMems(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            float v;

            checkType(l,2,out v);

            self.usedMems=v;

            setBack(l,self);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int get_systemUsedMems(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            pushValue(l,true);

            pushValue(l,self.systemUsedMems);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// systemUsedMems also takes a float from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int set_systemUsedMems(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            float v;

            checkType(l,2,out v);

            self.systemUsedMems=v;

            setBack(l,self);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// Read accessor for assetCount.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int get_assetCount(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            pushValue(l,true);

            pushValue(l,self.assetCount);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// assetCount takes a long, like the other counters.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int set_assetCount(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            long v;

            checkType(l,2,out v);

            self.assetCount=v;

            setBack(l,self);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// Read accessor for objectCount.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int get_objectCount(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            pushValue(l,true);

            pushValue(l,self.objectCount);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// objectCount takes a long from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int set_objectCount(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            long v;

            checkType(l,2,out v);

            self.objectCount=v;

            setBack(l,self);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// Read accessor for fps.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int get_fps(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            pushValue(l,true);

            pushValue(l,self.fps);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// fps is the third field set from a float, next to usedMems and systemUsedMems.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int set_fps(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            float v;

            checkType(l,2,out v);

            self.fps=v;

            setBack(l,self);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// Read accessor for monoMems.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int get_monoMems(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            pushValue(l,true);

            pushValue(l,self.monoMems);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// monoMems is set from a long, while usedMems and systemUsedMems are set from floats.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int set_monoMems(System.IntPtr l) {

        try {

            daldarel.Stats self;

            checkValueType<daldarel.Stats>(l,1,out self);

            long v;

            checkType(l,2,out v);

            self.monoMems=v;

            setBack(l,self);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// Registration runs in a fixed order: getTypeTable opens the table, the addMember calls fill
    /// it, and createTypeMetatable closes it.
    /// </summary>
    [UnityEngine.Scripting.Preserve]

    static public void reg(IntPtr l) {

        getTypeTable(l,"daldarel.Stats");

        // Each field is bound as a property with its getter and setter, and the true argument
        // registers it as an instance member.
        addMember(l,"drawcall",get_drawcall,set_drawcall,true);

        addMember(l,"verts",get_verts,set_verts,true);

        addMember(l,"tris",get_tris,set_tris,true);

        addMember(l,"setPassCalls",get_setPassCalls,set_setPassCalls,true);

        addMember(l,"usedMems",get_usedMems,set_usedMems,true);

        addMember(l,"systemUsedMems",get_systemUsedMems,set_systemUsedMems,true);

        addMember(l,"assetCount",get_assetCount,set_assetCount,true);

        addMember(l,"objectCount",get_objectCount,set_objectCount,true);

        addMember(l,"fps",get_fps,set_fps,true);

        addMember(l,"monoMems",get_monoMems,set_monoMems,true);

        // Passing constructor lets Lua create Stats values, and naming System.ValueType as the
        // base matches the copy and setBack handling used by the setters.
        createTypeMetatable(l,constructor, typeof(daldarel.Stats),typeof(System.ValueType));

    }

}
