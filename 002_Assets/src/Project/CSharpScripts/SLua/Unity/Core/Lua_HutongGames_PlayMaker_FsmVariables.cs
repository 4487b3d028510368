/// <summary>
/// Bridges the FsmVariables type into a Lua state through SLua. Each static int-returning method is
/// a Lua C callback that does three things: it reads its receiver and arguments off the Lua stack,
/// calls one FsmVariables member, and pushes the results. On success a callback pushes true first,
/// then the member's value if it has one, and returns how many values it pushed. Exceptions are
/// caught and passed to error. reg must run against a state before Lua code can reach any of this.
/// It fills the type table with methods and properties, then builds the metatable with constructor
/// as the call that creates instances.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_HutongGames_PlayMaker_FsmVariables : SLua.LuaObject {
	/// <summary>
	/// Creates an FsmVariables for Lua and picks the C# constructor by stack size alone. Index 1
	/// holds the value the call was made on, so a count of 1 means no arguments and 2 means one
	/// source instance at index 2. Any other count, for example 3, falls through to an error
	/// instead of guessing an overload.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int constructor(System.IntPtr l) {
		try {
			// Counted before any argument is read, because the branch below depends only on this
			// number and never on argument types.
			int argc = SLua.LuaDLL.lua_gettop(l);
			HutongGames.PlayMaker.FsmVariables o;
			if (argc == 1) {
				o = new HutongGames.PlayMaker.FsmVariables();
				// True goes first so the Lua side can tell success from failure before it looks at
				// the new object; returning 2 covers both values.
				SLua.LuaObject.pushValue(l, true);
				SLua.LuaObject.pushValue(l, o);
				return 2;
			}
			else if (argc == 2) {
				HutongGames.PlayMaker.FsmVariables arg0;
				// Only the type at index 2 is checked here; what the copying constructor does with
				// that instance is left to FsmVariables.
				SLua.LuaObject.checkType<HutongGames.PlayMaker.FsmVariables>(l, 2, out arg0);
				o = new HutongGames.PlayMaker.FsmVariables(arg0);
				SLua.LuaObject.pushValue(l, true);
				SLua.LuaObject.pushValue(l, o);
				return 2;
			}
			// Reached when the count is neither 1 nor 2, for example 3 when Lua passes two extra
			// values.
			return SLua.LuaObject.error(l, "New object failed.");
		}
		catch (System.Exception e) {
			// Exceptions from checkType or from either constructor end up here. They become a
			// Lua-side result, so the callback returns to Lua normally instead of letting the
			// exception escape into native code.
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Calls Init on the instance at index 1. Init returns nothing, so only the success flag is
	/// pushed and the callback returns 1 rather than 2.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int Init(System.IntPtr l) {
		try {
			// checkSelf fetches the receiver from index 1. If that object is another type, the
			// cast throws; if it is null, the call on the next line throws. Both exceptions are
			// caught below.
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			self.Init();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Same shape as Init: receiver at index 1, no arguments, one pushed value. Lua sees only true;
	/// any state change happens inside FsmVariables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int Reinitialize(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			self.Reinitialize();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Hands the NamedVariable array from GetAllNamedVariables to pushValue as the second result,
	/// so how Lua sees it depends on SLua's handling of arrays.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetAllNamedVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.NamedVariable[] ret = self.GetAllNamedVariables();
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Sorted counterpart of the call above. The wrapper does no ordering of its own; it only
	/// forwards and pushes what GetAllNamedVariablesSorted returns.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetAllNamedVariablesSorted(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.NamedVariable[] ret = self.GetAllNamedVariablesSorted();
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Filters by variable type. Lua passes the type as a plain integer at index 2, and that
	/// integer is cast straight to VariableType. Nothing here checks the range, so an integer that
	/// names no enum member is still handed to FsmVariables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetNamedVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.VariableType arg0 = (HutongGames.PlayMaker.VariableType)0;
			// Lua supplies the enum as its integer value, not by name, and the cast keeps whatever
			// number arrives.
			arg0 = (HutongGames.PlayMaker.VariableType)SLua.LuaDLL.luaL_checkinteger(l, 2);
			HutongGames.PlayMaker.NamedVariable[] ret = self.GetNamedVariables(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Sorted variant of GetNamedVariables, with the same integer-to-VariableType cast at index 2
	/// and the same true-plus-array result.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetNamedVariablesSorted(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.VariableType arg0 = (HutongGames.PlayMaker.VariableType)0;
			arg0 = (HutongGames.PlayMaker.VariableType)SLua.LuaDLL.luaL_checkinteger(l, 2);
			HutongGames.PlayMaker.NamedVariable[] ret = self.GetNamedVariablesSorted(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the List that GetEmptyVariables returns, so Lua receives a List object rather than
	/// the array type the other collection lookups give.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetEmptyVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<HutongGames.PlayMaker.NamedVariable> ret = self.GetEmptyVariables();
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Resolves the two Contains overloads by testing the type of the value at index 2. A string
	/// selects lookup by name and a NamedVariable selects lookup by instance. The string test runs
	/// first, so a value that passes both tests takes the name path.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int Contains(System.IntPtr l) {
		try {
			int argc = SLua.LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(string))){
				HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
				System.String arg0;
				SLua.LuaObject.checkType(l, 2, out arg0);
				// Both branches read self only after their type test passes, so a failed match
				// never touches the receiver.
				System.Boolean ret = self.Contains(arg0);
				SLua.LuaObject.pushValue(l, true);
				SLua.LuaObject.pushValue(l, ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(HutongGames.PlayMaker.NamedVariable))){
				HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
				HutongGames.PlayMaker.NamedVariable arg0;
				SLua.LuaObject.checkType<HutongGames.PlayMaker.NamedVariable>(l, 2, out arg0);
				System.Boolean ret = self.Contains(arg0);
				SLua.LuaObject.pushValue(l, true);
				SLua.LuaObject.pushValue(l, ret);
				return 2;
			}
			// With no match, for example a number at index 2, the callback still returns normally.
			// It pushes false and a message as two values instead of going through error.
			SLua.LuaObject.pushValue(l,false);
			SLua.LuaDLL.lua_pushstring(l,"No matched override function Contains to call");
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Lists named variables for a System.Type taken from index 2 by checkType, then pushes the
	/// resulting NamedVariable array after true.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetNames(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.Type arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.NamedVariable[] ret = self.GetNames(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Looks up a variable by the name at index 2 and pushes the Int32 that GetVariableIndex
	/// returns. Whatever value that method gives for a missing name reaches Lua unchanged.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetVariableIndex(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			System.Int32 ret = self.GetVariableIndex(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Passes the receiver at index 1 and a second FsmVariables at index 2 in that fixed order, so
	/// swapping them in Lua swaps which instance the method runs on. Only true comes back.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int OverrideVariableValues(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmVariables arg0;
			SLua.LuaObject.checkType<HutongGames.PlayMaker.FsmVariables>(l, 2, out arg0);
			self.OverrideVariableValues(arg0);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Same stack layout as OverrideVariableValues, with ApplyVariableValues behind it; nothing
	/// comes back but the success flag.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int ApplyVariableValues(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmVariables arg0;
			SLua.LuaObject.checkType<HutongGames.PlayMaker.FsmVariables>(l, 2, out arg0);
			self.ApplyVariableValues(arg0);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Third member of the override and apply group. It again takes the other instance at index 2
	/// and returns only true. The three wrappers are identical; the choice between them is a choice
	/// of FsmVariables behaviour.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int ApplyVariableValuesCareful(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmVariables arg0;
			SLua.LuaObject.checkType<HutongGames.PlayMaker.FsmVariables>(l, 2, out arg0);
			self.ApplyVariableValuesCareful(arg0);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Chooses an overload by argument count only. Two values mean receiver plus name; three mean
	/// receiver, integer VariableType and name. For example, vars:GetVariable("speed") has 2 values
	/// and takes the first branch, while vars:GetVariable(kind, "speed") has 3 and takes the
	/// second.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetVariable(System.IntPtr l) {
		try {
			int argc = SLua.LuaDLL.lua_gettop(l);
			if(argc==2){
				HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
				System.String arg0;
				SLua.LuaObject.checkType(l, 2, out arg0);
				HutongGames.PlayMaker.NamedVariable ret = self.GetVariable(arg0);
				SLua.LuaObject.pushValue(l, true);
				SLua.LuaObject.pushValue(l, ret);
				return 2;
			}
			else if(argc==3){
				HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
				HutongGames.PlayMaker.VariableType arg0 = (HutongGames.PlayMaker.VariableType)0;
				// Types are not checked before this branch is chosen, so a string in the type slot
				// fails here in luaL_checkinteger rather than leading to the other overload.
				arg0 = (HutongGames.PlayMaker.VariableType)SLua.LuaDLL.luaL_checkinteger(l, 2);
				System.String arg1;
				SLua.LuaObject.checkType(l, 3, out arg1);
				HutongGames.PlayMaker.NamedVariable ret = self.GetVariable(arg0,arg1);
				SLua.LuaObject.pushValue(l, true);
				SLua.LuaObject.pushValue(l, ret);
				return 2;
			}
			// Counts other than 2 and 3, such as a call with only the receiver, end here with
			// false and a message rather than an exception.
			SLua.LuaObject.pushValue(l,false);
			SLua.LuaDLL.lua_pushstring(l,"No matched override function GetVariable to call");
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Typed lookup by name: reads the string at index 2, calls GetFsmFloat and pushes true and the
	/// FsmFloat. The typed getters after it share this layout and differ only in the member called
	/// and the type pushed.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmFloat(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmFloat ret = self.GetFsmFloat(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the FsmObject found for the name at index 2; the wrapper object itself goes to Lua,
	/// not the value it holds.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmObject(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmObject ret = self.GetFsmObject(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Material variant of the typed lookup. The result is an FsmMaterial pushed after true, two
	/// values in all.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmMaterial(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmMaterial ret = self.GetFsmMaterial(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Texture variant. A non-string at index 2 makes checkType fail before GetFsmTexture is
	/// called.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmTexture(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmTexture ret = self.GetFsmTexture(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the FsmInt object itself rather than a plain Lua number.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmInt(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmInt ret = self.GetFsmInt(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the FsmBool object; reading or changing its value from Lua goes through that object.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmBool(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmBool ret = self.GetFsmBool(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// String variant. The name argument and the FsmString result are both strings in Lua terms,
	/// but only the name is converted; the result is pushed as an object.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmString(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmString ret = self.GetFsmString(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Vector2 variant, same two-value result of true followed by the FsmVector2.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmVector2(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmVector2 ret = self.GetFsmVector2(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Vector3 variant; only the receiver and the name are read, and any extra stack values are
	/// ignored.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmVector3(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmVector3 ret = self.GetFsmVector3(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Rect variant of the typed lookup, pushing an FsmRect.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmRect(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmRect ret = self.GetFsmRect(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Quaternion variant of the typed lookup, pushing an FsmQuaternion.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmQuaternion(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmQuaternion ret = self.GetFsmQuaternion(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Color variant of the typed lookup, pushing an FsmColor.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmColor(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmColor ret = self.GetFsmColor(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// GameObject variant. The pushed value is the FsmGameObject, not the scene object it refers
	/// to.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmGameObject(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmGameObject ret = self.GetFsmGameObject(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Array variant. The FsmArray is pushed as one object rather than unpacked into a Lua table
	/// here.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmArray(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmArray ret = self.GetFsmArray(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Enum variant, last of the typed Get lookups, pushing an FsmEnum.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int GetFsmEnum(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmEnum ret = self.GetFsmEnum(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Mirrors GetVariable's dispatch. A count of 2 means name only; 3 means an integer
	/// VariableType at index 2 and a name at index 3. Both branches forward to FindVariable and
	/// push its NamedVariable.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindVariable(System.IntPtr l) {
		try {
			int argc = SLua.LuaDLL.lua_gettop(l);
			if(argc==2){
				HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
				System.String arg0;
				SLua.LuaObject.checkType(l, 2, out arg0);
				HutongGames.PlayMaker.NamedVariable ret = self.FindVariable(arg0);
				SLua.LuaObject.pushValue(l, true);
				SLua.LuaObject.pushValue(l, ret);
				return 2;
			}
			else if(argc==3){
				HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
				HutongGames.PlayMaker.VariableType arg0 = (HutongGames.PlayMaker.VariableType)0;
				arg0 = (HutongGames.PlayMaker.VariableType)SLua.LuaDLL.luaL_checkinteger(l, 2);
				System.String arg1;
				SLua.LuaObject.checkType(l, 3, out arg1);
				HutongGames.PlayMaker.NamedVariable ret = self.FindVariable(arg0,arg1);
				SLua.LuaObject.pushValue(l, true);
				SLua.LuaObject.pushValue(l, ret);
				return 2;
			}
			// Any other count lands here with false plus a message, in the same way as GetVariable
			// and Contains.
			SLua.LuaObject.pushValue(l,false);
			SLua.LuaDLL.lua_pushstring(l,"No matched override function FindVariable to call");
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Passes the name at index 2 to LoadGlobalVariable on the receiver and pushes the returned
	/// NamedVariable. Unlike the static global properties below, this needs an instance.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int LoadGlobalVariable(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.NamedVariable ret = self.LoadGlobalVariable(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find counterpart of the typed Get lookups. It has the same name-at-index-2 layout and
	/// true-plus-result return but forwards to FindFsmFloat; any difference between Find and Get
	/// lies in FsmVariables, not here.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmFloat(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmFloat ret = self.FindFsmFloat(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmObject; the receiver comes from index 1 as in every instance call.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmObject(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmObject ret = self.FindFsmObject(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmMaterial, pushing two values on success.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmMaterial(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmMaterial ret = self.FindFsmMaterial(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmTexture. An exception inside FindFsmTexture is caught and reported like
	/// a bad argument.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmTexture(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmTexture ret = self.FindFsmTexture(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmInt, again pushing the wrapper object.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmInt(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmInt ret = self.FindFsmInt(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmBool.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmBool(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmBool ret = self.FindFsmBool(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmString.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmString(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmString ret = self.FindFsmString(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmVector2.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmVector2(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmVector2 ret = self.FindFsmVector2(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmVector3.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmVector3(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmVector3 ret = self.FindFsmVector3(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmRect.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmRect(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmRect ret = self.FindFsmRect(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmQuaternion.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmQuaternion(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmQuaternion ret = self.FindFsmQuaternion(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmColor.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmColor(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmColor ret = self.FindFsmColor(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmGameObject.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmGameObject(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmGameObject ret = self.FindFsmGameObject(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmEnum. reg registers it before FindFsmArray, the reverse of the order in
	/// which these two appear in this class.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmEnum(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmEnum ret = self.FindFsmEnum(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Find variant for FsmArray, last of the typed lookups.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindFsmArray(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String arg0;
			SLua.LuaObject.checkType(l, 2, out arg0);
			HutongGames.PlayMaker.FsmArray ret = self.FindFsmArray(arg0);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Binds the static AreCompatible. There is no receiver, so the two FsmVariables operands come
	/// from indices 1 and 2 rather than 2 and 3, and the Boolean result is pushed after true.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int AreCompatible_s(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables a1;
			// Index 1 is an argument here, not self, which is why checkSelf is absent.
			SLua.LuaObject.checkType<HutongGames.PlayMaker.FsmVariables>(l, 1, out a1);
			HutongGames.PlayMaker.FsmVariables a2;
			SLua.LuaObject.checkType<HutongGames.PlayMaker.FsmVariables>(l, 2, out a2);
			System.Boolean ret = HutongGames.PlayMaker.FsmVariables.AreCompatible(a1,a2);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Static property read. There is no checkSelf; the value comes straight from the FsmVariables
	/// type. reg gives it a null setter.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_GlobalsComponent(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, HutongGames.PlayMaker.FsmVariables.GlobalsComponent);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Static, like GlobalsComponent, and also registered without a setter; the pushed
	/// GlobalVariables is the same whichever instance Lua used to reach it.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_GlobalVariables(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, HutongGames.PlayMaker.FsmVariables.GlobalVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Static flag read, paired with the setter below.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_GlobalVariablesSynced(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, HutongGames.PlayMaker.FsmVariables.GlobalVariablesSynced);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// This static setter reads the new value from index 2, not 1, so slot 1 still holds something
	/// even though no instance is used. The flag is static, so the change is seen through every
	/// instance.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_GlobalVariablesSynced(System.IntPtr l) {
		try {
			System.Boolean v;
			SLua.LuaObject.checkType(l, 2, out v);
			HutongGames.PlayMaker.FsmVariables.GlobalVariablesSynced = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Instance property reads take only the receiver at index 1 and push its current value after
	/// true.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_Categories(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.Categories);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Reads a string array from the Lua value at index 2 with checkArray and assigns it as a
	/// whole; there is no path here for updating a single element.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_Categories(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.String[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.Categories = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's CategoryIDs array as the second value.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_CategoryIDs(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.CategoryIDs);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Int32 counterpart of set_Categories. The wrapper assigns it without comparing it to
	/// Categories.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_CategoryIDs(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			System.Int32[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.CategoryIDs = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's Count; reg registers this property with a null setter.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_Count(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.Count);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmFloat array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_FloatVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.FloatVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Replaces the whole FsmFloat array in one assignment; the wrapper has no write for a single
	/// element.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_FloatVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmFloat[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.FloatVariables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmInt array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_IntVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.IntVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the int variables, read from index 2.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_IntVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmInt[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.IntVariables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmBool array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_BoolVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.BoolVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the bool variables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_BoolVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmBool[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.BoolVariables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmString array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_StringVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.StringVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the string variables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_StringVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmString[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.StringVariables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmVector2 array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_Vector2Variables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.Vector2Variables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the Vector2 variables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_Vector2Variables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmVector2[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.Vector2Variables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmVector3 array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_Vector3Variables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.Vector3Variables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the Vector3 variables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_Vector3Variables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmVector3[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.Vector3Variables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmRect array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_RectVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.RectVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the Rect variables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_RectVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmRect[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.RectVariables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmQuaternion array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_QuaternionVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.QuaternionVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the Quaternion variables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_QuaternionVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmQuaternion[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.QuaternionVariables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmColor array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_ColorVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.ColorVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the Color variables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_ColorVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmColor[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.ColorVariables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmGameObject array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_GameObjectVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.GameObjectVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the GameObject variables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_GameObjectVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmGameObject[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.GameObjectVariables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmArray array, an array whose elements are themselves FsmArray
	/// variables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_ArrayVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.ArrayVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the array variables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_ArrayVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmArray[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.ArrayVariables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmEnum array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_EnumVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.EnumVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the enum variables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_EnumVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmEnum[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.EnumVariables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmObject array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_ObjectVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.ObjectVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the object variables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_ObjectVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmObject[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.ObjectVariables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmMaterial array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_MaterialVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.MaterialVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the material variables.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_MaterialVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmMaterial[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.MaterialVariables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Pushes the receiver's FsmTexture array.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_TextureVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.TextureVariables);
			return 2;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	/// <summary>
	/// Whole-array replacement for the texture variables, last of the property setters.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_TextureVariables(System.IntPtr l) {
		try {
			HutongGames.PlayMaker.FsmVariables self = (HutongGames.PlayMaker.FsmVariables)SLua.LuaObject.checkSelf(l);
			HutongGames.PlayMaker.FsmTexture[] v;
			SLua.LuaObject.checkArray(l, 2, out v);
			self.TextureVariables = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Registers everything on one Lua state. getTypeTable opens the table named after the full C#
	/// type, and the addMember calls after it work on that table. createTypeMetatable then finishes
	/// it with constructor, which is why new bindings belong between the first and last calls.
	/// </summary>
	[UnityEngine.Scripting.PreserveAttribute]
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l, "HutongGames.PlayMaker.FsmVariables");
		// Method entries pass only the callback, so the Lua-side name comes from the callback's
		// own method name; renaming a method here changes what Lua calls it.
		SLua.LuaObject.addMember(l, Init);
		SLua.LuaObject.addMember(l, Reinitialize);
		SLua.LuaObject.addMember(l, GetAllNamedVariables);
		SLua.LuaObject.addMember(l, GetAllNamedVariablesSorted);
		SLua.LuaObject.addMember(l, GetNamedVariables);
		SLua.LuaObject.addMember(l, GetNamedVariablesSorted);
		SLua.LuaObject.addMember(l, GetEmptyVariables);
		SLua.LuaObject.addMember(l, Contains);
		SLua.LuaObject.addMember(l, GetNames);
		SLua.LuaObject.addMember(l, GetVariableIndex);
		SLua.LuaObject.addMember(l, OverrideVariableValues);
		SLua.LuaObject.addMember(l, ApplyVariableValues);
		SLua.LuaObject.addMember(l, ApplyVariableValuesCareful);
		SLua.LuaObject.addMember(l, GetVariable);
		SLua.LuaObject.addMember(l, GetFsmFloat);
		SLua.LuaObject.addMember(l, GetFsmObject);
		SLua.LuaObject.addMember(l, GetFsmMaterial);
		SLua.LuaObject.addMember(l, GetFsmTexture);
		SLua.LuaObject.addMember(l, GetFsmInt);
		SLua.LuaObject.addMember(l, GetFsmBool);
		SLua.LuaObject.addMember(l, GetFsmString);
		SLua.LuaObject.addMember(l, GetFsmVector2);
		SLua.LuaObject.addMember(l, GetFsmVector3);
		SLua.LuaObject.addMember(l, GetFsmRect);
		SLua.LuaObject.addMember(l, GetFsmQuaternion);
		SLua.LuaObject.addMember(l, GetFsmColor);
		SLua.LuaObject.addMember(l, GetFsmGameObject);
		SLua.LuaObject.addMember(l, GetFsmArray);
		SLua.LuaObject.addMember(l, GetFsmEnum);
		SLua.LuaObject.addMember(l, FindVariable);
		SLua.LuaObject.addMember(l, LoadGlobalVariable);
		SLua.LuaObject.addMember(l, FindFsmFloat);
		SLua.LuaObject.addMember(l, FindFsmObject);
		SLua.LuaObject.addMember(l, FindFsmMaterial);
		SLua.LuaObject.addMember(l, FindFsmTexture);
		SLua.LuaObject.addMember(l, FindFsmInt);
		SLua.LuaObject.addMember(l, FindFsmBool);
		SLua.LuaObject.addMember(l, FindFsmString);
		SLua.LuaObject.addMember(l, FindFsmVector2);
		SLua.LuaObject.addMember(l, FindFsmVector3);
		SLua.LuaObject.addMember(l, FindFsmRect);
		SLua.LuaObject.addMember(l, FindFsmQuaternion);
		SLua.LuaObject.addMember(l, FindFsmColor);
		SLua.LuaObject.addMember(l, FindFsmGameObject);
		SLua.LuaObject.addMember(l, FindFsmEnum);
		SLua.LuaObject.addMember(l, FindFsmArray);
		// The static AreCompatible binding is registered in the same method form as the instance
		// calls above; only its stack reading differs.
		SLua.LuaObject.addMember(l, AreCompatible_s);
		// Property entries take a name, a getter, an optional setter and a flag. The flag is false
		// for the three static properties and true for the instance ones, which matches which
		// getters call checkSelf.
		SLua.LuaObject.addMember(l, "GlobalsComponent", get_GlobalsComponent, null, false);
		SLua.LuaObject.addMember(l, "GlobalVariables", get_GlobalVariables, null, false);
		// The only static property given a setter, so the only global state Lua can change through
		// this type.
		SLua.LuaObject.addMember(l, "GlobalVariablesSynced", get_GlobalVariablesSynced, set_GlobalVariablesSynced, false);
		SLua.LuaObject.addMember(l, "Categories", get_Categories, set_Categories, true);
		SLua.LuaObject.addMember(l, "CategoryIDs", get_CategoryIDs, set_CategoryIDs, true);
		// Count is the one instance property registered with a null setter.
		SLua.LuaObject.addMember(l, "Count", get_Count, null, true);
		SLua.LuaObject.addMember(l, "FloatVariables", get_FloatVariables, set_FloatVariables, true);
		SLua.LuaObject.addMember(l, "IntVariables", get_IntVariables, set_IntVariables, true);
		SLua.LuaObject.addMember(l, "BoolVariables", get_BoolVariables, set_BoolVariables, true);
		SLua.LuaObject.addMember(l, "StringVariables", get_StringVariables, set_StringVariables, true);
		SLua.LuaObject.addMember(l, "Vector2Variables", get_Vector2Variables, set_Vector2Variables, true);
		SLua.LuaObject.addMember(l, "Vector3Variables", get_Vector3Variables, set_Vector3Variables, true);
		SLua.LuaObject.addMember(l, "RectVariables", get_RectVariables, set_RectVariables, true);
		SLua.LuaObject.addMember(l, "QuaternionVariables", get_QuaternionVariables, set_QuaternionVariables, true);
		SLua.LuaObject.addMember(l, "ColorVariables", get_ColorVariables, set_ColorVariables, true);
		SLua.LuaObject.addMember(l, "GameObjectVariables", get_GameObjectVariables, set_GameObjectVariables, true);
		SLua.LuaObject.addMember(l, "ArrayVariables", get_ArrayVariables, set_ArrayVariables, true);
		SLua.LuaObject.addMember(l, "EnumVariables", get_EnumVariables, set_EnumVariables, true);
		SLua.LuaObject.addMember(l, "ObjectVariables", get_ObjectVariables, set_ObjectVariables, true);
		SLua.LuaObject.addMember(l, "MaterialVariables", get_MaterialVariables, set_MaterialVariables, true);
		SLua.LuaObject.addMember(l, "TextureVariables", get_TextureVariables, set_TextureVariables, true);
		// Passing typeof(FsmVariables) ties the metatable to the C# type, and constructor is the
		// callback used when Lua asks this type table for a new instance.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(HutongGames.PlayMaker.FsmVariables));
	}
}
