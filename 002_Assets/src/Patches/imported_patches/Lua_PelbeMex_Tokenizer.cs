/*
 * Runs the PelbeMex tokenizer on a string from Lua and writes the tokens into a Lua table as a
 * flat list of kind and value pairs. It returns how many entries it wrote, or -1 when tokenizing
 * fails.
 */
using System;
using SLua;
using PelbeMex;
public class Lua_PelbeMex_Tokenizer : LuaObject
{
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int Tokenize(IntPtr l)
    {
        try
        {
            string str;
            LuaObject.checkType(l, 1, out str);
            System.Collections.Generic.List<Token> list;
            if (PelbeMex.Tokenizer.Tokenize(str, out list))
            {
                int num2 = 0;
                for (int i = 0; i < list.Count; i = i + 1)
                {
                    Token token = list[i];
                    LuaObject.pushValue(l, token.kind);
                    num2 = num2 + 1;
                    // lua_rawseti with -2 stores into the slot just under the pushed value, which
                    // is the value that was on top of the stack on entry. That value is the table
                    // to fill, and each token takes two consecutive indexes starting at 1.
                    LuaDLL.lua_rawseti(l, -2, num2);
                    LuaObject.pushValue(l, token.value);
                    num2 = num2 + 1;
                    LuaDLL.lua_rawseti(l, -2, num2);
                }
                // The count is entries, not tokens: three tokens fill indexes 1 to 6 and return 6.
                LuaDLL.lua_pushinteger(l, num2);
                return LuaObject.ok(l, 1);
            }
            LuaDLL.lua_pushinteger(l, -1L);
            return LuaObject.ok(l, 1);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }


    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l,"PelbeMex.Tokenizer");
        // Registered as static, so it takes no self and reads the string from slot 1.
        LuaUtil.addMember(l, Tokenize, "Tokenize", false);
        LuaObject.createTypeMetatable(l,null, typeof(PelbeMex.Tokenizer));
     }
}
