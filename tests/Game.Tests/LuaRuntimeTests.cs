// Lua through the game's own SLua wrapper Lua_daldarel_LightmapUtils on the main state of LuaSvr.
using SLua;
using UnityEngine;
using Xunit;

namespace Game.Tests {
public class LuaRuntimeTests
{
    static LuaState StartLua()
    {
        new LuaSvr().init(null, null);
        Lua_daldarel_LightmapUtils.reg(LuaSvr.mainState.L);
        return LuaSvr.mainState;
    }

    [Fact]
    public void LuaCallsTheGameClassThroughItsWrapper()
    {
        var tex = new Texture2D(4, 4);
        LightmapSettings.lightmaps = new[] { new LightmapData { lightmapColor = tex } };
        using var lua = StartLua();
        Assert.Same(tex, lua.doString("return daldarel.LightmapUtils.GetDefaultLightmap()"));
        Assert.IsType<daldarel.LightmapUtils>(lua.doString("return daldarel.LightmapUtils()"));
    }

    [Fact]
    public void CSharpExceptionInAWrapperIsALuaError()
    {
        LightmapSettings.lightmaps = new LightmapData[] { null };
        using var lua = StartLua();
        var r = (string)lua.doString("local ok, err = pcall(daldarel.LightmapUtils.GetDefaultLightmap) return tostring(ok) .. '|' .. err");
        Assert.StartsWith("false|", r);
        Assert.Contains("Object reference not set", r);
        Assert.Throws<LuaException>(() => lua.doString("daldarel.LightmapUtils.GetDefaultLightmap()"));
    }
}
}
