/*
 * Exposes a set of PlayMaker Fsm properties to Lua through SLua. These are the boolean switches
 * for trigger, collision, particle, joint, GUI, update, application and networking handling, the
 * UI event setting, and the collision and trigger data, GameObjects and names stored on the Fsm.
 * Each static method is a Lua C function that takes the Fsm from stack index 1 through checkSelf.
 * A getter pushes a true status and then the property value, returning 2; a setter reads the new
 * value from index 2, assigns it and pushes only true, returning 1. The class keeps no state of
 * its own, and any exception raised during a call is passed to error, whose return value becomes
 * the call's result count.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;
using SLua;

	public partial class Lua_HutongGames_PlayMaker_Fsm : LuaObject
	{
        /// <summary>
        /// Setter for HandleTriggerEnter: index 1 holds the Fsm and index 2 the new flag. The
        /// assignment runs only after both checkSelf and checkType have returned, so an exception
        /// while reading either argument leaves the property unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleTriggerEnter(IntPtr l)
        {
            try
            {
                // The explicit cast throws InvalidCastException if checkSelf yields an object that
                // is not an Fsm. The catch below turns that into a Lua error result like any other
                // exception.
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                // v is declared without a value because checkType assigns it through its out
                // parameter; the language requires that before v can be read on the next line.
                checkType(l,2,out v);
                self.HandleTriggerEnter=v;
                // A setter gives Lua nothing back except this status value, so the return count of
                // 1 must match this single push.
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                // The stack and the exception are handed to error, and its return value is passed
                // through unchanged as this function's result count.
                return error(l,e);
            }
        }
        /// <summary>
        /// Getter: it pushes true first and then the property value, and returns 2 to match those
        /// two pushes. On the catch path the count comes from error instead, so the two-value
        /// layout applies only to successful calls.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleTriggerExit(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                // The status must be pushed before the property so that it is the first of the two
                // results and the flag is the second.
                pushValue(l,true);
                pushValue(l,self.HandleTriggerExit);
            // This count of 2 covers the status and the property. Adding or removing a push
            // without changing the number would leave Lua reading the wrong stack slots.
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Worked case: a Lua call passing the Fsm and false makes checkType set v to false.
        /// HandleTriggerExit then becomes false, and Lua receives the single value true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleTriggerExit(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleTriggerExit=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// If HandleTriggerStay currently holds true, the Lua caller receives true, true: the first
        /// value is the status and the second is the flag itself. If it holds false, the caller
        /// receives true, false.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleTriggerStay(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.HandleTriggerStay);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Only index 1 (the Fsm) and index 2 (the value) are read, so any further arguments passed
        /// from Lua are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleTriggerStay(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleTriggerStay=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Nothing past the Fsm at index 1 is read here, so a getter called with extra Lua
        /// arguments behaves the same as one called with the Fsm alone.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleCollisionEnter(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.HandleCollisionEnter);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// The try block covers reading, assigning and pushing. An exception thrown by the
        /// HandleCollisionEnter property setter on the Fsm itself is therefore also reported
        /// through error and does not propagate out of the callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleCollisionEnter(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleCollisionEnter=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// MonoPInvokeCallback marks each of these methods as a LuaCSFunction target that native
        /// Lua code calls back into. Preserve tells Unity's code stripping to keep the method even
        /// when it finds no managed reference to it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleCollisionExit(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.HandleCollisionExit);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Same setter shape as the other Handle flags, with v read as System.Boolean before it is
        /// written to HandleCollisionExit.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleCollisionExit(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleCollisionExit=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// The value is read from the Fsm at the moment of the call, not cached, so a Lua script
        /// polling this getter sees each later change to HandleCollisionStay.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleCollisionStay(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.HandleCollisionStay);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleCollisionStay(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleCollisionStay=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Getter for HandleParticleCollision, with the same status-then-value layout. A failure in
        /// checkSelf or in the cast skips both pushes and returns error's count.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleParticleCollision(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.HandleParticleCollision);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Setter for HandleParticleCollision. The bool is fully converted into v before the Fsm is
        /// touched, so the property never receives a partial value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleParticleCollision(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleParticleCollision=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Returns the HandleControllerColliderHit flag as the second result. Lua code should take
        /// that second result, not the first, since the first is always true when the getter
        /// succeeds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleControllerColliderHit(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.HandleControllerColliderHit);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleControllerColliderHit(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleControllerColliderHit=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Getter for HandleJointBreak. Its 2D counterpart below is a separate property with its
        /// own getter and setter pair, so reading one says nothing about the other.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleJointBreak(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.HandleJointBreak);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Writing HandleJointBreak leaves HandleJointBreak2D untouched; each setter assigns
        /// exactly one property.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleJointBreak(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleJointBreak=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleJointBreak2D(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.HandleJointBreak2D);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleJointBreak2D(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleJointBreak2D=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Getter for HandleOnGUI with the usual two results: the true status and the current flag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleOnGUI(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.HandleOnGUI);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Setter for HandleOnGUI. The new value is stored immediately on the Fsm, and this binding
        /// does nothing else with it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleOnGUI(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleOnGUI=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Reads HandleFixedUpdate. Like the other getters, it needs the Fsm at index 1 and nothing
        /// more.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleFixedUpdate(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.HandleFixedUpdate);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleFixedUpdate(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleFixedUpdate=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// The getter for HandleLateUpdate mirrors the HandleFixedUpdate pair above; only the
        /// property name differs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleLateUpdate(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.HandleLateUpdate);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleLateUpdate(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleLateUpdate=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Getter for HandleApplicationEvents, pushed as a plain bool after the status.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleApplicationEvents(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.HandleApplicationEvents);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleApplicationEvents(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleApplicationEvents=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Unlike the bool flags, HandleUiEvents is an enum. It is sent to Lua through pushEnum as
        /// its int value, the same form the setter reads back, so a value obtained here can be
        /// written back unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleUiEvents(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushEnum(l,(int)self.HandleUiEvents);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleUiEvents(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                // luaL_checkinteger reads index 2 as an integer, and the C# cast to UiEvents
                // performs no range check. Any integer Lua passes is therefore stored, including
                // one that matches no named member.
                HutongGames.PlayMaker.UiEvents v = (HutongGames.PlayMaker.UiEvents)LuaDLL.luaL_checkinteger(l, 2);
                self.HandleUiEvents=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Getter for HandleLegacyNetworking, following the bool pattern: the status first, then
        /// the flag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_HandleLegacyNetworking(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.HandleLegacyNetworking);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_HandleLegacyNetworking(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                System.Boolean v;
                checkType(l,2,out v);
                self.HandleLegacyNetworking=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// CollisionInfo is pushed as an object reference rather than a bool. Lua receives whatever
        /// the Fsm currently holds in that property.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_CollisionInfo(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.CollisionInfo);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Here checkType fills v as a UnityEngine.Collision from index 2, and the Fsm then holds
        /// that same reference in CollisionInfo.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_CollisionInfo(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                UnityEngine.Collision v;
                checkType(l,2,out v);
                self.CollisionInfo=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Getter for TriggerCollider, the 3D collider stored on the Fsm, pushed after the status
        /// value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_TriggerCollider(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.TriggerCollider);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Setter for TriggerCollider. The value at index 2 is read as a UnityEngine.Collider; the
        /// 2D collider property below uses Collider2D instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_TriggerCollider(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                UnityEngine.Collider v;
                checkType(l,2,out v);
                self.TriggerCollider=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Collision2DInfo is the 2D counterpart of CollisionInfo and is read through the same
        /// two-result getter layout.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_Collision2DInfo(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.Collision2DInfo);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// The value at index 2 is converted to UnityEngine.Collision2D before being stored in
        /// Collision2DInfo.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_Collision2DInfo(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                UnityEngine.Collision2D v;
                checkType(l,2,out v);
                self.Collision2DInfo=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_TriggerCollider2D(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.TriggerCollider2D);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Setter for TriggerCollider2D, reading a UnityEngine.Collider2D from index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_TriggerCollider2D(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                UnityEngine.Collider2D v;
                checkType(l,2,out v);
                self.TriggerCollider2D=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// JointBreakForce is read from the Fsm at call time and pushed as the second result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_JointBreakForce(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.JointBreakForce);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Pushes the BrokenJoint2D value held on the Fsm, preceded by the status.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_BrokenJoint2D(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.BrokenJoint2D);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_ParticleCollisionGO(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.ParticleCollisionGO);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Setter for ParticleCollisionGO. The value at index 2 is read as a UnityEngine.GameObject
        /// and assigned directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int set_ParticleCollisionGO(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                UnityEngine.GameObject v;
                checkType(l,2,out v);
                self.ParticleCollisionGO=v;
                pushValue(l,true);
                return 1;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Getter for CollisionGO. Its 2D counterpart, Collision2dGO, is read by the next method.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_CollisionGO(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.CollisionGO);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_Collision2dGO(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.Collision2dGO);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// TriggerGO and Trigger2dGO below are separate properties. Each getter pushes only its own
        /// value after the status.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_TriggerGO(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.TriggerGO);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_Trigger2dGO(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.Trigger2dGO);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// TriggerName is pushed as the second result. The name getters that follow use the
        /// identical layout for CollisionName, Trigger2dName and Collision2dName.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_TriggerName(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.TriggerName);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_CollisionName(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.CollisionName);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_Trigger2dName(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.Trigger2dName);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
        /// <summary>
        /// Last of the name getters: Collision2dName is read from the Fsm and returned with the
        /// true status in front, giving a count of 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        [Preserve]
        static public int get_Collision2dName(IntPtr l)
        {
            try
            {
                HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
                pushValue(l,true);
                pushValue(l,self.Collision2dName);
            return 2;
            }
            catch(Exception e)
            {
                return error(l,e);
            }
        }
	}
