/*
 * Exposes the Gesture class to Lua through SLua, so scripts can create gestures, call their query
 * methods and read or write their swipe, pinch and twist fields. Every callback takes the Lua
 * state, reads the Gesture from argument 1 with checkSelf, and returns a success flag followed by
 * any results. If an exception is thrown, it is passed to error. The reg method builds the Lua
 * type table in a fixed order: it opens the table, adds methods, extra members and properties,
 * then finishes the table with the constructor and BaseFinger as the parent type.
 */
using System;
using SLua;
using UnityEngine;
using daldarel;
/// <summary>
/// Unity's Preserve attribute keeps the class from being stripped, since it is only reached through
/// registration and not through direct C# calls.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Gesture : LuaObject {
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(SLua.LuaCSFunction))]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSwipeVector(IntPtr l) {
		try {
			// The Vector2 is split into two plain numbers, x then y, so Lua receives two values
			// instead of one vector object.
			Gesture self=(Gesture)checkSelf(l);
			pushValue(l,self.swipeVector.x);
			pushValue(l,self.swipeVector.y);
			// ok is given the count of values already pushed. The other callbacks here push the
			// success flag themselves instead.
			return ok(l,2);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(SLua.LuaCSFunction))]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTouchStartPos(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			// This reads startPosition, the same field GetStartPosition reads, so the two calls
			// return identical values.
			var v=self.startPosition;
			pushValue(l,v.x);
			pushValue(l,v.y);
			return ok(l,2);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(SLua.LuaCSFunction))]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPosition(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			var v=self.position;
			pushValue(l,v.x);
			pushValue(l,v.y);
			return ok(l,2);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(SLua.LuaCSFunction))]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetStartPosition(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			var v=self.startPosition;
			pushValue(l,v.x);
			pushValue(l,v.y);
			return ok(l,2);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// These four members are added in a separate step from the standard method list, using
	/// LuaUtil.addMember with the flag set to true. Each returns the x and y components of a
	/// Vector2 as two separate numbers.
	/// </summary>
	static public void addExtraMembers(IntPtr l) {
		LuaUtil.addMember(l,new LuaCSFunction(GetSwipeVector), "GetSwipeVector", true);
		LuaUtil.addMember(l,new LuaCSFunction(GetTouchStartPos), "GetTouchStartPos", true);
		LuaUtil.addMember(l,new LuaCSFunction(GetPosition), "GetPosition", true);
		LuaUtil.addMember(l,new LuaCSFunction(GetStartPosition), "GetStartPosition", true);
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			// Only the parameterless constructor is exposed, so any Lua arguments are ignored.
			Gesture o=new Gesture();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetTouchToWorldPoint(IntPtr l) {
		try {
			// argc is passed to matchType so the overload is chosen from the actual argument count
			// and the type at index 2.
			int argc = LuaDLL.lua_gettop(l);
			// The float overload is tested before the Vector3 one. For example, calling with a Lua
			// number such as 10 takes this branch, while passing a Vector3 takes the next one.
			if(matchType(l,argc,2,typeof(float))){
				Gesture self=(Gesture)checkSelf(l);
				System.Single a1;
				checkType(l,2,out a1);
				var ret=self.GetTouchToWorldPoint(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(Vector3))){
				Gesture self=(Gesture)checkSelf(l);
				Vector3 a1;
				checkType(l,2,out a1);
				var ret=self.GetTouchToWorldPoint(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// When no overload matches, the call returns false and a message string instead of
			// raising a Lua error, so the caller must check the first return value.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function GetTouchToWorldPoint to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetSwipeOrDragAngle(IntPtr l) {
		try {
				// The method takes no Lua arguments beyond self, so any extra arguments are
				// ignored.
				Gesture self=(Gesture)checkSelf(l);
				var ret=self.GetSwipeOrDragAngle();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int NormalizedPosition(IntPtr l) {
		try {
				Gesture self=(Gesture)checkSelf(l);
				var ret=self.NormalizedPosition();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsOverUIElement(IntPtr l) {
		try {
				Gesture self=(Gesture)checkSelf(l);
				var ret=self.IsOverUIElement();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsOverRectTransform(IntPtr l) {
		try {
			// The RectTransform is read from index 2 and the Camera from index 3, in that order. A
			// wrong type at either index throws and is reported through error.
			Gesture self=(Gesture)checkSelf(l);
			UnityEngine.RectTransform a1;
			checkType(l,2,out a1);
			UnityEngine.Camera a2;
			checkType(l,3,out a2);
			var ret=self.IsOverRectTransform(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetCurrentFirstPickedUIElement(IntPtr l) {
		try {
				Gesture self=(Gesture)checkSelf(l);
				var ret=self.GetCurrentFirstPickedUIElement();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetCurrentPickedObject(IntPtr l) {
		try {
				Gesture self=(Gesture)checkSelf(l);
				var ret=self.GetCurrentPickedObject();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_swipe(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			pushValue(l,true);
			// The enum is pushed as its integer value, so Lua sees a number rather than a name.
			pushEnum(l,(int)self.swipe);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_swipe(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			// The integer is cast straight to SwipeDirection with no check, so any integer Lua
			// passes is stored as the field value.
			EasyTouch.SwipeDirection v=(EasyTouch.SwipeDirection)LuaDLL.luaL_checkinteger(l,2);
			self.swipe=v;
			pushValue(l,true);
			// Setters return only the success flag, so the count is 1.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_swipeLength(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.swipeLength);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_swipeLength(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.swipeLength=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_swipeVector(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			pushValue(l,true);
			// Unlike GetSwipeVector, this pushes the whole Vector2 as a single value.
			pushValue(l,self.swipeVector);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_swipeVector(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			UnityEngine.Vector2 v;
			checkType(l,2,out v);
			self.swipeVector=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_deltaPinch(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.deltaPinch);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_deltaPinch(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.deltaPinch=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_twistAngle(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.twistAngle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_twistAngle(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.twistAngle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_twoFingerDistance(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.twoFingerDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_twoFingerDistance(IntPtr l) {
		try {
			Gesture self=(Gesture)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.twoFingerDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Gesture");
		addMember(l,new LuaCSFunction(GetTouchToWorldPoint));
		addMember(l,new LuaCSFunction(GetSwipeOrDragAngle));
		addMember(l,new LuaCSFunction(NormalizedPosition));
		addMember(l,new LuaCSFunction(IsOverUIElement));
		addMember(l,new LuaCSFunction(IsOverRectTransform));
		addMember(l,new LuaCSFunction(GetCurrentFirstPickedUIElement));
		addMember(l,new LuaCSFunction(GetCurrentPickedObject));
		// Extra members are added after the generated methods and before the properties, so they
		// share the same open table.
		addExtraMembers(l);
		// Each property binds a getter and a setter under the Lua field name. The true flag is
		// passed the same way for every field.
		addMember(l,"swipe",get_swipe,set_swipe,true);
		addMember(l,"swipeLength",get_swipeLength,set_swipeLength,true);
		addMember(l,"swipeVector",get_swipeVector,set_swipeVector,true);
		addMember(l,"deltaPinch",get_deltaPinch,set_deltaPinch,true);
		addMember(l,"twistAngle",get_twistAngle,set_twistAngle,true);
		addMember(l,"twoFingerDistance",get_twoFingerDistance,set_twoFingerDistance,true);
		// Passing BaseFinger as the parent type links this table to the BaseFinger table, so
		// members that Gesture inherits from BaseFinger are looked up there. The constructor
		// handles calls on the type itself.
		createTypeMetatable(l,constructor, typeof(Gesture),typeof(BaseFinger));
	}
}
