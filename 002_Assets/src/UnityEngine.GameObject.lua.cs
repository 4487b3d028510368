/*
 * Exposes GameObject, Transform and RectTransform operations to Lua through a single SLua type
 * table registered under the name UnityEngine.GameObject. reg opens that table, fills it through
 * reg_Object, reg_GameObject, reg_Transform and reg_RectTranform, and then builds the metatable.
 * As a result, one Lua handle answers GameObject, Transform and RectTransform calls alike. Nearly
 * every callback reads a GameObjectWrapper from stack slot 1, works on its go, transform or
 * rectTransform field, pushes its results, and turns any exception into a Lua error. String-named
 * component lookups go through a table of fixed getters, then a per-wrapper component cache, then
 * a name-to-Type cache that fills lazily. The two hierarchy walks share one static scratch stack.
 */
using SLua;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every member is static. The class holds no per-instance state, only callbacks, helpers and the
/// three static collections that reg wires into the Lua type table.
/// </summary>
public class Lua_UnityEngine_GameObject : SLua.LuaObject
{
	/// <summary>
	/// Scratch stack shared by DoSetLayer and DoFindChild. Because it is a stack, both walks are
	/// depth-first, and the last child pushed is visited first. Each walk clears it before starting
	/// so entries left by an earlier walk cannot leak into the next one. Both walks depend on it
	/// being empty at entry, so it must not be used while another walk is running.
	/// </summary>
	static Stack<Transform> queue = new Stack<Transform>();
	/// <summary>
	/// Process-wide cache from a string key to a resolved Type. It is filled lazily by
	/// GetCacheType, which uses the key as the type name, and explicitly by
	/// AddMapComponentTypeCache, where the key may be an alias for a different type name. Only
	/// successful resolutions are stored, and an existing key is never overwritten.
	/// </summary>
	static Dictionary<string, Type> cmpTypeMap = new Dictionary<string, Type>();
	/// <summary>
	/// Fast path for string-named component lookups. A key found here calls the generic
	/// GetComponent directly, with no Type resolution and no per-wrapper caching involved. A key
	/// must equal the exact string Lua passes, including any namespace prefix, or the lookup falls
	/// through to the slower paths in the GetComponent helpers.
	/// </summary>
	static Dictionary<string, Func<GameObject, Component>> cmpGetterMap = new Dictionary<string, Func<GameObject, Component>>
	{
		{ "Game.UI.TextWrapper", self => self.GetComponent<Game.UI.TextWrapper>() },
		{ "Text", self => self.GetComponent<Text>() },
		{ "Image", self => self.GetComponent<Image>() },
		{ "RectTransform", self => self.GetComponent<RectTransform>() },
		{ "Transform", self => self.GetComponent<Transform>() },
		{ "MaskableGraphic", self => self.GetComponent<MaskableGraphic>() },
		{ "Canvas", self => self.GetComponent<Canvas>() },
		{ "CanvasGroup", self => self.GetComponent<CanvasGroup>() },
		{ "Game.UI.UIComponent.KShrinkableButton", self => self.GetComponent<Game.UI.UIComponent.KShrinkableButton>() },
		{ "Game.UI.UIComponent.KButton", self => self.GetComponent<Game.UI.UIComponent.KButton>() },
		{ "Camera", self => self.GetComponent<Camera>() },
		{ "Animation", self => self.GetComponent<Animation>() },
		{ "daldarel.AnimEventReceiver", self => self.GetComponent<daldarel.AnimEventReceiver>() },
		{ "CharacterController", self => self.GetComponent<CharacterController>() },
		{ "AudioSource", self => self.GetComponent<AudioSource>() },
		{ "daldarel.UnityEventListener", self => self.GetComponent<daldarel.UnityEventListener>() },
		{ "daldarel.EffectProxy", self => self.GetComponent<daldarel.EffectProxy>() },
		{ "Collider", self => self.GetComponent<Collider>() },
		{ "daldarel.A2MaterialEffectMgr", self => self.GetComponent<daldarel.A2MaterialEffectMgr>() },
		{ "daldarel.A2HitEffect", self => self.GetComponent<daldarel.A2HitEffect>() },
		{ "daldarel.A2BaTiEffect", self => self.GetComponent<daldarel.A2BaTiEffect>() },
	};

	public Lua_UnityEngine_GameObject() {}

	/// <summary>
	/// The attribute marks each static method as a native callback so that ahead-of-time builds
	/// keep an entry point the Lua runtime can call. The call returns the instance ID of the
	/// wrapped GameObject, not of the wrapper, so two different wrappers around the same object
	/// report the same number.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetInstanceID(System.IntPtr l)
	{
		try
		{
			int id = LuaUtil.checkSelfGameObjectWrapper(l).go.GetInstanceID();
			pushValue(l, id);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Registered as the static Destroy. It reads the wrapper from argument 1 rather than treating
	/// it as self, and hands the actual teardown to LuaBindUtils.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Destroy_s(System.IntPtr l)
	{
		try
		{
			GameObjectWrapper wrapper;
			checkType<GameObjectWrapper>(l, 1, out wrapper);
			// When argument 1 yields no wrapper, nothing is destroyed and the call still succeeds
			// with no results.
			if(wrapper != null)
			{
				LuaBindUtils.DestroyGameObjectWrapper(l, wrapper);
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Registered as the static ChangeObjectWrapper. It passes the wrapper to
	/// LuaBindUtils.ReleaseGameObjectWrapper and pushes whatever GameObject that call hands back,
	/// so Lua receives a fresh value in place of the wrapper.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ChangeObjectWrapper_s(System.IntPtr l)
	{
		try
		{
			GameObjectWrapper wrapper;
			checkType<GameObjectWrapper>(l, 1, out wrapper);
			if(wrapper != null)
			{
				GameObject go = LuaBindUtils.ReleaseGameObjectWrapper(l, wrapper);
				pushValue(l, go);
				return ok(l, 1);
			}
			// A null wrapper yields zero results, so the Lua caller sees nil rather than an error.
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Compares the two wrapper references themselves, not the GameObjects inside them.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int op_Equality(System.IntPtr l)
	{
		try
		{
			GameObjectWrapper lhs;
			checkType<GameObjectWrapper>(l, 1, out lhs);
			GameObjectWrapper rhs;
			checkType<GameObjectWrapper>(l, 2, out rhs);
			// The object casts force reference equality and bypass any overloaded operator. Two
			// distinct wrappers around the same GameObject therefore compare unequal, and two nil
			// arguments compare equal.
			bool equal = (object)lhs == (object)rhs;
			pushValue(l, equal);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Exact negation of op_Equality. It is also a reference comparison of the wrappers, so
	/// distinct wrappers around one GameObject count as different.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int op_Inequality(System.IntPtr l)
	{
		try
		{
			GameObjectWrapper lhs;
			checkType<GameObjectWrapper>(l, 1, out lhs);
			GameObjectWrapper rhs;
			checkType<GameObjectWrapper>(l, 2, out rhs);
			bool notEqual = (object)lhs != (object)rhs;
			pushValue(l, notEqual);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Unlike most getters here, this reads argument 1 through checkObj with an as cast instead of
	/// LuaUtil.checkSelfGameObjectWrapper.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_name(System.IntPtr l)
	{
		try
		{
			// If argument 1 is not a GameObjectWrapper, the cast gives null, and the next line's
			// dereference throws. The catch block then turns that into a Lua error rather than
			// returning nil.
			GameObjectWrapper wrapper = checkObj(l, 1) as GameObjectWrapper;
			pushValue(l, wrapper.go.name);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Renames the wrapped GameObject to the string in argument 2. Self is read the same way as in
	/// get_name, so a non-wrapper self ends in a Lua error.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_name(System.IntPtr l)
	{
		try
		{
			GameObjectWrapper wrapper = checkObj(l, 1) as GameObjectWrapper;
			string name;
			checkType(l, 2, out name);
			wrapper.go.name = name;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Registers the members that mirror UnityEngine.Object: the instance ID, Destroy, the wrapper
	/// swap, the equality pair and the name property. It must run after reg has opened the type
	/// table, because addMember writes into the table on top of the stack.
	/// </summary>
	static public void reg_Object(System.IntPtr l)
	{
		LuaUtil.addMember(l, GetInstanceID, "GetInstanceID", true);
		LuaUtil.addMember(l, Destroy_s, "Destroy", false);
		LuaUtil.addMember(l, ChangeObjectWrapper_s, "ChangeObjectWrapper", false);
		LuaUtil.addMember(l, op_Equality, "op_Equality", true);
		LuaUtil.addMember(l, op_Inequality, "op_Inequality", true);
		// A property entry pairs a getter and a setter under one name, so Lua reads and writes
		// obj.name with field syntax instead of method calls.
		addMember(l, "name", get_name, set_name, true);
	}

	//初始化成员数据

	static public void reg(System.IntPtr l)
	{
		// Opens the type table first, because every registration helper below adds members to
		// whatever table is on top of the stack. All four member groups land in this one table, so
		// Lua code calls Transform and RectTransform members directly on a GameObject handle.
		getTypeTable(l, "UnityEngine.GameObject");
		reg_Object(l);
		reg_GameObject(l);
		reg_Transform(l);
		reg_RectTranform(l);
		// Building the metatable last means it sees every member registered above.
		createTypeMetatable(l, null, typeof(UnityEngine.GameObject), null);
	}

	/// <summary>
	/// Dispatches on the argument count, which includes self. Two arguments call
	/// GetComponentInChildren(type). Three also pass includeInactive, so inactive children are
	/// searched only when Lua asks for it.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetComponentInChildren(System.IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// argc == 2 means self plus a Type. The Type arrives as a checked Lua value, not as a
			// string name.
			if(argc == 2)
			{
				GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
				Type type;
				checkType(l, 2, out type);
				Component component = go.GetComponentInChildren(type);
				pushValue(l, component);
				return ok(l, 1);
			}
			// The third argument is read as a bool and forwarded as includeInactive.
			if(argc == 3)
			{
				GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
				Type type;
				checkType(l, 2, out type);
				bool includeInactive;
				checkType(l, 3, out includeInactive);
				Component component = go.GetComponentInChildren(type, includeInactive);
				pushValue(l, component);
				return ok(l, 1);
			}
			// Any other argument count reaches this line and returns a Lua error instead of
			// falling back to a default overload.
			return error(l, "New object failed.");
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Only the single-Type form is bound. The search starts at the object itself and moves up
	/// through its parents.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetComponentInParent(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			Type type;
			checkType(l, 2, out type);
			Component component = go.GetComponentInParent(type);
			pushValue(l, component);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// With two arguments the matches come back as a new array. With three, Lua supplies a
	/// List&lt;Component&gt; that GetComponents fills in place, and no value is returned.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetComponents(System.IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if(argc == 2)
			{
				GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
				Type type;
				checkType(l, 2, out type);
				Component[] components = go.GetComponents(type);
				pushValue(l, (Array)components);
				return ok(l, 1);
			}
			if(argc == 3)
			{
				GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
				Type type;
				checkType(l, 2, out type);
				List<Component> results;
				// The caller owns this list. Unity replaces its contents with the matches, which
				// lets Lua reuse one list across calls instead of allocating an array each time.
				checkType<List<Component>>(l, 3, out results);
				go.GetComponents(type, results);
				return ok(l, 0);
			}
			return error(l, "New object failed.");
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Has the same two shapes as GetComponentInChildren. The three-argument form decides whether
	/// inactive children count, and the two-argument form uses Unity's default, which leaves them
	/// out.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetComponentsInChildren(System.IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if(argc == 2)
			{
				GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
				Type type;
				checkType(l, 2, out type);
				Component[] components = go.GetComponentsInChildren(type);
				pushValue(l, (Array)components);
				return ok(l, 1);
			}
			if(argc == 3)
			{
				GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
				Type type;
				checkType(l, 2, out type);
				bool includeInactive;
				checkType(l, 3, out includeInactive);
				Component[] components = go.GetComponentsInChildren(type, includeInactive);
				pushValue(l, (Array)components);
				return ok(l, 1);
			}
			return error(l, "New object failed.");
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Passes true, so Image components on inactive descendants are included, as well as the
	/// object's own Image.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetImagesInChildren(System.IntPtr l)
	{
		try
		{
			Image[] images = LuaUtil.checkSelfGameObjectWrapper(l).go.GetComponentsInChildren<Image>(true);
			pushValue(l, (Array)images);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Forwards to GameObject.CompareTag and pushes the boolean. Unity's CompareTag compares
	/// without building a string for the object's own tag, unlike reading tag and comparing.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CompareTag(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			string tag;
			checkType(l, 2, out tag);
			bool same = go.CompareTag(tag);
			pushValue(l, same);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Static lookup by tag with no self argument, so the tag is read from slot 1. A missing match
	/// pushes null, which Lua sees as nil.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int FindWithTag_s(System.IntPtr l)
	{
		try
		{
			string tag;
			checkType(l, 1, out tag);
			GameObject found = GameObject.FindWithTag(tag);
			pushValue(l, found);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Static lookup that returns every active object carrying the tag as an array, even when there
	/// is only one match or none.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int FindGameObjectsWithTag_s(System.IntPtr l)
	{
		try
		{
			string tag;
			checkType(l, 1, out tag);
			GameObject[] found = GameObject.FindGameObjectsWithTag(tag);
			pushValue(l, (Array)found);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Static scene-wide search by name, read from slot 1. Unity's GameObject.Find only returns
	/// active objects and accepts a slash-separated path.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Find_s(System.IntPtr l)
	{
		try
		{
			string name;
			checkType(l, 1, out name);
			GameObject found = GameObject.Find(name);
			pushValue(l, found);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Read-only property. It pushes the Transform itself, so Lua receives a separate handle for
	/// the Transform rather than the same wrapper.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_transform(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			pushValue(l, go.transform);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Getter half of the layer property. It pushes the raw layer index, not the layer name.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_layer(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			pushValue(l, go.layer);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets only this object's layer. Children keep theirs, unlike SetLayerRecursive.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_layer(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			int layer;
			checkType(l, 2, out layer);
			go.layer = layer;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the object's own active flag, which stays true even when a parent is inactive.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_activeSelf(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			pushValue(l, go.activeSelf);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// True only when the object and all of its ancestors are active, which is what decides whether
	/// it actually runs and renders.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_activeInHierarchy(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			pushValue(l, go.activeInHierarchy);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the tag string as Unity stores it.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_tag(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			pushValue(l, go.tag);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Assigning a tag that is not defined in the project makes Unity throw, and the catch block
	/// turns that into a Lua error.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_tag(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			string tag;
			checkType(l, 2, out tag);
			go.tag = tag;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Applies the layer from argument 2 to the object and every descendant, including inactive
	/// ones. The walk itself is done by DoSetLayer.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetLayerRecursive(System.IntPtr l)
	{
		try
		{
			GameObjectWrapper wrapper = LuaUtil.checkSelfGameObjectWrapper(l);
			int layer = 0;
			checkType(l, 2, out layer);
			DoSetLayer(wrapper.transform, layer);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Method form of the layer setter, registered under its own Lua name. It has the same effect
	/// as assigning the layer property.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetLayer(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			int layer = 0;
			checkType(l, 2, out layer);
			go.layer = layer;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Method form of the layer getter. It pushes the same index as reading the layer property.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetLayer(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			pushValue(l, go.layer);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Points every Text under the object, including inactive ones, at the font returned by
	/// ResMgr.GetFont. It is registered with the static flag but still reads self from slot 1.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetFont(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			// Unity's bool conversion is false for a destroyed object as well as for null, so a
			// wrapper around a destroyed GameObject does nothing and still succeeds.
			if(go)
			{
				Font font = daldarel.res.ResMgr.GetFont();
				foreach(Text text in go.GetComponentsInChildren<Text>(true))
				{
					// The loop skips Text components that have already been destroyed during the
					// enumeration.
					if(!text)
						continue;
					// A Text whose current font differs from the target has that font unloaded
					// before the swap. A Text already on the target font, or with no font, is
					// simply assigned.
					if(text.font != null && text.font != font)
					{
						Resources.UnloadAsset(text.font);
					}
					text.font = font;
				}
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Iterative depth-first walk over the hierarchy below root that sets each node's layer. It
	/// avoids recursion depth limits on deep hierarchies, and inactive children are visited because
	/// Transform.GetChild ignores active state.
	/// </summary>
	static void DoSetLayer(Transform root, int layer)
	{
		// Clearing first guards against leftovers from an earlier walk that ended early.
		queue.Clear();
		queue.Push(root);
		while(queue.Count > 0)
		{
			Transform current = queue.Pop();
			current.gameObject.layer = layer;
			int count = current.childCount;
			// Children are pushed in index order, so the last child is processed first. The order
			// does not change the result here because every node receives the same layer.
			for(int i = 0; i < count; i++)
			{
				queue.Push(current.GetChild(i));
			}
		}
	}

	/// <summary>
	/// Looks for a GameObject named by argument 2 in three stages, each cheaper than the next: the
	/// object itself, then Transform.Find, then a full depth-first walk. It returns nothing when no
	/// stage matches.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int FindChildRecursive(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			string name;
			checkType(l, 2, out name);
			// A name match on self returns self, so the search can also find the root it starts
			// from.
			if(go.name == name)
			{
				pushValue(l, go);
				return ok(l, 1);
			}
			// Transform.Find checks direct children and also accepts a slash-separated path such
			// as "Panel/Button".
			Transform direct = go.transform.Find(name);
			if(direct != null)
			{
				pushValue(l, direct.gameObject);
				return ok(l, 1);
			}
			// The full walk finds descendants at any depth. It visits the root again, which is
			// harmless because that name was already compared above.
			GameObject found = DoFindChild(go.transform, name);
			if(found != null)
			{
				pushValue(l, found);
				return ok(l, 1);
			}
			// Zero results make the Lua call return nil when nothing matched.
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Depth-first search that returns the first Transform whose name matches exactly, or null.
	/// Because later children are popped first, a duplicate name under the last child wins. For
	/// example, with root children A and B both holding a child named X, B's X is returned.
	/// </summary>
	static GameObject DoFindChild(Transform root, string name)
	{
		queue.Clear();
		queue.Push(root);
		while(queue.Count > 0)
		{
			Transform current = queue.Pop();
			if(current.name == name)
			{
				// Empties the shared stack before returning early, so unvisited nodes are not left
				// behind for the next walk.
				queue.Clear();
				return current.gameObject;
			}
			int count = current.childCount;
			for(int i = 0; i < count; i++)
			{
				queue.Push(current.GetChild(i));
			}
		}
		return null;
	}

	/// <summary>
	/// Resolves a type name to a Type and caches the result. A key added earlier through
	/// AddMapComponentTypeCache is returned even when it is not a real type name.
	/// </summary>
	static Type GetCacheType(string strType)
	{
		if(cmpTypeMap.ContainsKey(strType))
		{
			return cmpTypeMap[strType];
		}
		// Type.GetType resolves a plain name only from the calling assembly and the core library.
		// Other types need an assembly-qualified name or an alias registered in advance. A null
		// result is not cached, so a name that fails to resolve is looked up again on every call.
		Type type = Type.GetType(strType);
		if(type != null)
		{
			cmpTypeMap.Add(strType, type);
			return type;
		}
		return null;
	}

	/// <summary>
	/// Adds a key only if it is absent and reports whether it did. An existing mapping is never
	/// replaced.
	/// </summary>
	static bool AddCacheType(string strType, Type type)
	{
		if(cmpTypeMap.ContainsKey(strType))
			return false;
		cmpTypeMap.Add(strType, type);
		return true;
	}

	/// <summary>
	/// Lets Lua register an alias key for a type name, so later string lookups can use the short
	/// key. The call takes exactly two plain arguments and no self.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddMapComponentTypeCache(System.IntPtr l)
	{
		try
		{
			// With any argument count other than two, the call silently does nothing and still
			// reports success.
			if(LuaDLL.lua_gettop(l) == 2)
			{
				string key;
				checkType(l, 1, out key);
				string typeName;
				checkType(l, 2, out typeName);
				Type type = Type.GetType(typeName);
				if(type == null)
				{
					Debug.LogWarning("[AddMapComponentTypeCache] type is null:" + key + "  " + typeName);
				}
				else if(!AddCacheType(key, type))
				{
					Debug.LogWarning("[AddMapComponentTypeCache] cmpTypeMap contains this type :" + key + "  " + typeName);
				}
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Looks up a component by string while caching per wrapper. The first successful lookup for a
	/// type name is stored in the wrapper's com_dict, and later calls with the same string skip
	/// Unity's lookup entirely.
	/// </summary>
	static Component GetComponent(GameObjectWrapper wrapper, string type)
	{
		// The dictionary is created lazily on the first lookup, so wrappers that never query
		// components never allocate one.
		wrapper.com_dict = wrapper.com_dict ?? new Dictionary<string, Component>();
		Component component;
		// The null test uses Unity's overloaded equality, which also treats a destroyed component
		// as null. A cached component that has since been destroyed is therefore looked up again
		// instead of being returned.
		if(wrapper.com_dict.TryGetValue(type, out component) && component != null)
		{
			return component;
		}
		// With two arguments, C# chooses the two-parameter overload over the one with an optional
		// parameter. This path therefore tries cmpGetterMap and then Unity's string lookup, and
		// never consults cmpTypeMap.
		component = GetComponent(wrapper.go, type);
		if(component != null)
		{
			wrapper.com_dict[type] = component;
		}
		return component;
	}

	/// <summary>
	/// Three-stage lookup: a fixed getter from cmpGetterMap, then a resolved Type, then Unity's
	/// lookup by type-name string. The useCache flag only decides whether Type resolution goes
	/// through cmpTypeMap or calls Type.GetType fresh each time.
	/// </summary>
	static Component GetComponent(GameObject go, string type, bool useCache = true)
	{
		Func<GameObject, Component> getter = null;
		if(cmpGetterMap.TryGetValue(type, out getter))
		{
			return getter(go);
		}
		// When useCache is false, neither a previous resolution nor an alias added through
		// AddMapComponentTypeCache is used.
		Type componentType = useCache ? GetCacheType(type) : Type.GetType(type);
		if(componentType != null)
		{
			return go.GetComponent(componentType);
		}
		// This fallback is reached when the name did not resolve to a Type. Unity then matches the
		// component by its type name string.
		return go.GetComponent(type);
	}

	/// <summary>
	/// Two-parameter variant without Type resolution. It tries the fixed getter and otherwise
	/// passes the string to Unity's GetComponent.
	/// </summary>
	static Component GetComponent(GameObject go, string type)
	{
		Func<GameObject, Component> getter = null;
		if(cmpGetterMap.TryGetValue(type, out getter))
		{
			return getter(go);
		}
		return go.GetComponent(type);
	}

	/// <summary>
	/// Lua-facing GetComponent that takes a type-name string. It goes through the per-wrapper
	/// cache, so repeated calls on the same handle are cheap.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetComponent(System.IntPtr l)
	{
		try
		{
			GameObjectWrapper wrapper = LuaUtil.checkSelfGameObjectWrapper(l);
			string type;
			checkType(l, 2, out type);
			Component component = GetComponent(wrapper, type);
			// A missing component returns zero values, so Lua receives nil rather than a null
			// userdata.
			if(component == null)
			{
				return ok(l, 0);
			}
			pushValue(l, component);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Variant that bypasses the per-wrapper cache. Argument 3 chooses whether type resolution may
	/// use cmpTypeMap, and a missing component returns nothing.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetComponent_1(System.IntPtr l)
	{
		try
		{
			GameObjectWrapper wrapper = LuaUtil.checkSelfGameObjectWrapper(l);
			string type;
			checkType(l, 2, out type);
			bool useCache;
			checkType(l, 3, out useCache);
			Component component = GetComponent(wrapper.go, type, useCache);
			if(component == null)
			{
				return ok(l, 0);
			}
			pushValue(l, component);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Finds a direct child or path by name under self and returns the component named by argument
	/// 3. If the child lacks that component, one is added. If the child is missing, nothing is
	/// returned.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetChildComponent(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			string childName;
			checkType(l, 2, out childName);
			string type;
			checkType(l, 3, out type);
			Transform child = trans.Find(childName);
			if(child)
			{
				// This two-argument call uses the fixed getters and Unity's string lookup, not the
				// per-wrapper cache.
				Component component = GetComponent(child.gameObject, type);
				if(component == null)
				{
					// The type to add is resolved through GetCacheType, so the name must be
					// resolvable there, either as a loadable type name or as a registered alias.
					component = child.gameObject.AddComponent(GetCacheType(type));
				}
				pushValue(l, component);
				return ok(l, 1);
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Looks up the TextWrapper through the generic call instead of by string. The cast to
	/// Component makes pushValue push it as a component.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetTextComponent(System.IntPtr l)
	{
		try
		{
			Game.UI.TextWrapper text = LuaUtil.checkSelfGameObjectWrapper(l).go.GetComponent<Game.UI.TextWrapper>();
			if(text == null)
			{
				return ok(l, 0);
			}
			pushValue(l, (Component)text);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Same pattern as GetTextComponent for ImageWrapper. Nil is returned when the object has none.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetImageComponent(System.IntPtr l)
	{
		try
		{
			Game.UI.ImageWrapper image = LuaUtil.checkSelfGameObjectWrapper(l).go.GetComponent<Game.UI.ImageWrapper>();
			if(image == null)
			{
				return ok(l, 0);
			}
			pushValue(l, (Component)image);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Turns raycastTarget on for every MaskableGraphic under the object, including inactive ones.
	/// The call only ever enables targets and never disables them.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int EnableRaycastInChildren(System.IntPtr l)
	{
		try
		{
			MaskableGraphic[] graphics = LuaUtil.checkSelfGameObjectWrapper(l).go.GetComponentsInChildren<MaskableGraphic>(true);
			for(int i = 0; i < graphics.Length; i++)
			{
				graphics[i].raycastTarget = true;
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the component named by argument 2, adding it when it is missing. It is registered in
	/// Lua as GetOrAddComponent.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddOrGetComponent(System.IntPtr l)
	{
		try
		{
			GameObjectWrapper wrapper = LuaUtil.checkSelfGameObjectWrapper(l);
			GameObject go = wrapper.go;
			string type;
			checkType(l, 2, out type);
			// Tries the per-wrapper cache first. A hit skips everything below, including the
			// Canvas set-up.
			Component component = GetComponent(wrapper, type);
			if(component == null)
			{
				// After a cache miss, the type is resolved through GetCacheType and Unity is asked
				// again by Type before anything is added. This avoids adding a duplicate when the
				// string lookup failed only because the name was given in another form.
				Type componentType = GetCacheType(type);
				component = go.GetComponent(componentType);
				if(component == null)
				{
					component = go.AddComponent(componentType);
				}
				// The Canvas set-up runs whenever this branch finds or adds a Canvas. It enables
				// the extra shader channels: TexCoord1, Normal and Tangent.
				Canvas canvas = component as Canvas;
				if(canvas != null)
				{
					canvas.additionalShaderChannels = AdditionalCanvasShaderChannels.TexCoord1 | AdditionalCanvasShaderChannels.Normal | AdditionalCanvasShaderChannels.Tangent;
				}
			}
			pushValue(l, component);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Get-or-add for A2MaterialEffectMgr. The lookup goes through the per-wrapper cache and the
	/// fixed getter registered for that name, and only an absent component is added.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddOrGetMaterialEffectMgr(System.IntPtr l)
	{
		try
		{
			GameObjectWrapper wrapper = LuaUtil.checkSelfGameObjectWrapper(l);
			GameObject go = wrapper.go;
			Component component = GetComponent(wrapper, "daldarel.A2MaterialEffectMgr");
			if(component == null)
			{
				component = go.AddComponent<daldarel.A2MaterialEffectMgr>();
			}
			pushValue(l, component);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Same get-or-add pattern for A2HitEffect, keyed by its full namespaced string.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AddOrGetHitEffectMgr(System.IntPtr l)
	{
		try
		{
			GameObjectWrapper wrapper = LuaUtil.checkSelfGameObjectWrapper(l);
			GameObject go = wrapper.go;
			Component component = GetComponent(wrapper, "daldarel.A2HitEffect");
			if(component == null)
			{
				component = go.AddComponent<daldarel.A2HitEffect>();
			}
			pushValue(l, component);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Only BoxCollider components are collected, including those on inactive descendants. Other
	/// collider shapes are not included.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetAllCollidersInChildren(System.IntPtr l)
	{
		try
		{
			BoxCollider[] colliders = LuaUtil.checkSelfGameObjectWrapper(l).go.GetComponentsInChildren<BoxCollider>(true);
			pushValue(l, (Array)colliders);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Destroys every child of the object while keeping the object itself.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ClearAllChild(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).go.transform;
			// Iterates from the last index down, because detaching a child shrinks childCount and
			// shifts the indices of later children.
			for(int i = trans.childCount - 1; i >= 0; i--)
			{
				Transform child = trans.GetChild(i);
				// Detaching first removes the child from the hierarchy at once. Destroy only takes
				// effect at the end of the frame, so without this step, code running later in the
				// same frame would still see the old children.
				child.parent = null;
				UnityEngine.Object.Destroy(child.gameObject);
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the active state of the direct child or path named by argument 2.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetChildActive(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).go.transform;
			string childName;
			checkType(l, 2, out childName);
			bool active;
			checkType(l, 3, out active);
			trans.Find(childName).gameObject.SetActive(active);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Batch activation. Argument 1 is the number of pairs, and argument 2 is a flat table laid out
	/// as {go1, active1, go2, active2, ...}. There is no self argument, so each entry is read by
	/// index from slot 2.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ApplyActive(System.IntPtr l)
	{
		try
		{
			int count = 0;
			checkType(l, 1, out count);
			GameObject go;
			bool active = false;
			// Doubling turns the pair count into a table-length bound. For example, a count of 3
			// gives 6, so i takes the values 1, 3 and 5, reading the pairs (1,2), (3,4) and (5,6).
			count *= 2;
			for(int i = 1; i < count; i += 2)
			{
				// rawgeti pushes the table entry. With exactly two arguments on the stack, the
				// GameObject lands at slot 3 and the bool at slot 4, which is why those fixed
				// indices are read.
				LuaDLL.lua_rawgeti(l, 2, i);
				checkType(l, 3, out go);
				LuaDLL.lua_rawgeti(l, 2, i + 1);
				checkType(l, 4, out active);
				// Popping both values each pass keeps the stack at two entries, so slots 3 and 4
				// stay correct on every iteration.
				LuaDLL.lua_pop(l, 2);
				go.SetActive(active);
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Calls SetActive only when the requested state differs from activeSelf. This avoids repeating
	/// Unity's activation work when nothing changes.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetActive(System.IntPtr l)
	{
		GameObject go = null;
		try
		{
			go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			bool active;
			checkType(l, 2, out active);
			if(go.activeSelf != active)
			{
				go.SetActive(active);
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			// The error text is prefixed with the object's name, when it was read, so the Lua
			// error shows which object failed.
			string message = e.ToString();
			if(go != null)
			{
				message = go.name + message;
			}
			return error(l, message);
		}
	}

	/// <summary>
	/// Builds a slash-separated path from the root down to the object. For example, Button under
	/// Panel under Root gives "Root/Panel/Button".
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetPath(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			string path = go.name;
			// Each step prepends the parent's name and stops once a transform with no parent is
			// reached.
			for(Transform current = go.transform; current.parent != null; current = current.parent)
			{
				path = current.parent.name + "/" + path;
			}
			pushValue(l, path);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Batch layer assignment using the same flat-table layout as ApplyActive: argument 1 is the
	/// pair count, and argument 2 is {go1, layer1, go2, layer2, ...}. It sets layers directly
	/// without touching children.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ApplyLayer(System.IntPtr l)
	{
		try
		{
			int count = 0;
			checkType(l, 1, out count);
			GameObject go;
			int layer = 0;
			count *= 2;
			for(int i = 1; i < count; i += 2)
			{
				LuaDLL.lua_rawgeti(l, 2, i);
				checkType(l, 3, out go);
				LuaDLL.lua_rawgeti(l, 2, i + 1);
				checkType(l, 4, out layer);
				LuaDLL.lua_pop(l, 2);
				go.layer = layer;
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the text of a named child's Text component, and optionally its colour. It needs both
	/// the child and a Text on it, otherwise a dereference throws and becomes a Lua error.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetChildText(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			string childName;
			checkType(l, 2, out childName);
			Transform child = go.transform.Find(childName);
			string content;
			checkType(l, 3, out content);
			Text text = child.GetComponent<Text>();
			text.text = content;
			// The colour is applied only when a fourth argument is present. Three arguments change
			// the text and leave the colour as it was.
			if(LuaDLL.lua_gettop(l) > 3)
			{
				uint rgba = 0u;
				checkType(l, 4, out rgba);
				// The uint is unpacked as 0xRRGGBBAA, taking the top byte as red. For example,
				// 0xFF8000FF gives r = 1, g = 128 / 255 ≈ 0.502, b = 0 and a = 1.
				text.color = new Color((rgba >> 24) / 255f, (rgba >> 16 & 0xFF) / 255f, (rgba >> 8 & 0xFF) / 255f, (rgba & 0xFF) / 255f);
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Applies one sorting layer ID and one order to every Renderer below the object. Without
	/// includeInactive, renderers on inactive descendants keep their old values.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetSortingOrder(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			int layerId;
			checkType(l, 2, out layerId);
			int order;
			checkType(l, 3, out order);
			// Every renderer receives the same order, so any relative ordering the children had is
			// lost.
			foreach(Renderer renderer in go.GetComponentsInChildren<Renderer>())
			{
				renderer.sortingLayerID = layerId;
				renderer.sortingOrder = order;
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the object's Canvas to render through the camera returned by ResMgr.GetUICam. The
	/// object must have a Canvas, otherwise the dereference throws and becomes a Lua error.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ApplyUICamera(System.IntPtr l)
	{
		try
		{
			LuaUtil.checkSelfGameObjectWrapper(l).go.GetComponent<Canvas>().worldCamera = daldarel.res.ResMgr.GetUICam();
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Static creation call. The name from slot 1 is handed to ResMgr.NewGameObject, and its result
	/// is pushed.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Create(System.IntPtr l)
	{
		try
		{
			string name;
			checkType(l, 1, out name);
			pushValue(l, daldarel.res.ResMgr.NewGameObject(name));
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Asks ResMgr.CopyGameObject for a copy of the wrapped object and pushes what it returns.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Copy(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			pushValue(l, daldarel.res.ResMgr.CopyGameObject(go));
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Moves the object onto the target's world position and rotation and then detaches it. This
	/// works by parenting, zeroing the local pose and unparenting.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AlignTo(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			GameObject target;
			checkType(l, 2, out target);
			Transform trans = go.transform;
			trans.SetParent(target.transform);
			trans.localPosition = Vector3.zero;
			trans.localRotation = Quaternion.identity;
			trans.localScale = Vector3.one;
			// Clearing the parent keeps the world pose just computed, so the object stays where
			// the target is but is left with no parent.
			trans.parent = null;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Same parent, reset and detach sequence as AlignTo, but the anchor is the child or path named
	/// by argument 3 under the target Transform.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AlignToChild(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Transform target;
			checkType(l, 2, out target);
			string childName;
			checkType(l, 3, out childName);
			trans.SetParent(target.Find(childName));
			trans.localPosition = Vector3.zero;
			trans.localRotation = Quaternion.identity;
			trans.localScale = Vector3.one;
			trans.parent = null;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Unlike AlignToChild, this keeps the object parented under the named child and resets its
	/// local pose to the identity.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetParentChild(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Transform target;
			checkType(l, 2, out target);
			string childName;
			checkType(l, 3, out childName);
			// Passing true keeps the world pose during the reparent, but the following lines
			// overwrite the local pose anyway, so the final placement matches the child exactly.
			trans.SetParent(target.Find(childName), true);
			trans.localPosition = Vector3.zero;
			trans.localRotation = Quaternion.identity;
			trans.localScale = Vector3.one;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets one colour property on every material of every active Renderer below the object. The
	/// colour comes from daldarel.LuaUtils.UintToColor applied to the uint in argument 3.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetMaterialColor(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			string property;
			checkType(l, 2, out property);
			uint rgba;
			checkType(l, 3, out rgba);
			Color color = daldarel.LuaUtils.UintToColor(rgba);
			Renderer[] renderers = go.GetComponentsInChildren<Renderer>();
			for(int i = 0; i < renderers.Length; i++)
			{
				// Reading Renderer.materials returns per-renderer material instances, so the
				// change affects only these renderers and not other objects that share the
				// original material.
				Material[] materials = renderers[i].materials;
				for(int j = 0; j < materials.Length; j++)
				{
					materials[j].SetColor(property, color);
				}
				// The array is assigned back so the renderer keeps the edited instances.
				renderers[i].materials = materials;
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the Canvas plane distance from an integer argument. An object with no Canvas is left
	/// alone without an error.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetCanvasPlaneDistance(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			int distance;
			checkType(l, 2, out distance);
			Canvas canvas = go.GetComponent<Canvas>();
			if(canvas != null)
			{
				canvas.planeDistance = distance;
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Enables or disables the GraphicRaycaster on the object, which controls whether UI under this
	/// canvas receives pointer events. If there is no raycaster, nothing happens.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetCanvasRaycastEnabled(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			bool enabled;
			checkType(l, 2, out enabled);
			GraphicRaycaster raycaster = go.GetComponent<GraphicRaycaster>();
			if(raycaster != null)
			{
				raycaster.enabled = enabled;
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Moves every Renderer below the object, including inactive ones, onto a named sorting layer,
	/// and optionally rebases their orders. The optional arguments, in order, are the target order,
	/// keepRelative and wrapOrder.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetUIEffectLayer(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			string layerName;
			// An order of -1 means no order was given. In that case only the layer name changes,
			// whatever keepRelative says.
			int order = -1;
			bool keepRelative = false;
			int wrapOrder = 0;
			checkType(l, 2, out layerName);
			if(LuaDLL.lua_gettop(l) >= 3)
			{
				checkType(l, 3, out order);
			}
			if(LuaDLL.lua_gettop(l) >= 4)
			{
				checkType(l, 4, out keepRelative);
			}
			if(LuaDLL.lua_gettop(l) >= 5)
			{
				checkType(l, 5, out wrapOrder);
			}
			Renderer[] renderers = go.GetComponentsInChildren<Renderer>(true);
			if(renderers != null && renderers.Length != 0)
			{
				// The relative mode shifts all orders so that the lowest one lands on the
				// requested order while the gaps between renderers stay the same. For example,
				// orders 3, 5 and 7 with a target of 10 become 10, 12 and 14.
				if(keepRelative && order != -1)
				{
					int minOrder = 0;
					bool hasMin = false;
					foreach(Renderer renderer in renderers)
					{
						renderer.sortingLayerName = layerName;
						// When wrapOrder is positive, any order above it is first folded down to
						// (order - 1) % wrapOrder. For example, with a wrapOrder of 4, an order of
						// 6 becomes 5 % 4 = 1, while an order of 4 or less is left unchanged.
						if(wrapOrder > 0 && renderer.sortingOrder > wrapOrder)
						{
							renderer.sortingOrder = (renderer.sortingOrder - 1) % wrapOrder;
						}
						// The minimum is taken after folding. For example, orders 2 and 6 with a
						// wrapOrder of 4 become 2 and 1, the minimum is 1, and a target of 10
						// gives an offset of 9, so the final orders are 11 and 10.
						if(!hasMin)
						{
							minOrder = renderer.sortingOrder;
							hasMin = true;
						}
						else
						{
							minOrder = Math.Min(renderer.sortingOrder, minOrder);
						}
					}
					// A zero offset skips the second pass, because the lowest order already equals
					// the target.
					int offset = order - minOrder;
					if(offset != 0)
					{
						foreach(Renderer renderer in renderers)
						{
							renderer.sortingOrder += offset;
						}
					}
				}
				else
				{
					// The absolute mode gives every renderer the layer and, when an order was
					// given, the same order, without keeping relative gaps.
					foreach(Renderer renderer in renderers)
					{
						renderer.sortingLayerName = layerName;
						if(order != -1)
						{
							renderer.sortingOrder = order;
						}
					}
				}
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the alpha of a CanvasGroup, adding one first if the object has none. This way, fading
	/// works on any UI object without requiring it to be set up in advance.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAlpha(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			float alpha;
			checkType(l, 2, out alpha);
			CanvasGroup group = go.GetComponent<CanvasGroup>();
			if(group == null)
			{
				group = go.AddComponent<CanvasGroup>();
			}
			group.alpha = alpha;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the colour of the object's Image from four float components, each expected in the 0 to
	/// 1 range. A missing Image throws and becomes a Lua error.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetColor(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			float r;
			checkType(l, 2, out r);
			float g;
			checkType(l, 3, out g);
			float b;
			checkType(l, 4, out b);
			float a;
			checkType(l, 5, out a);
			go.GetComponent<Image>().color = new Color(r, g, b, a);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads the CanvasGroup alpha. Like SetAlpha, it adds a CanvasGroup when none exists, so a
	/// first call leaves the object with a new group and reports its default alpha of 1.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetAlpha(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			CanvasGroup group = go.GetComponent<CanvasGroup>();
			if(group == null)
			{
				group = go.AddComponent<CanvasGroup>();
			}
			pushValue(l, group.alpha);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Shows or hides the object through a CanvasGroup without deactivating it. Hidden means fully
	/// transparent, not interactable and not blocking raycasts, while its scripts keep running.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetActiveByCanvasGroup(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			bool active;
			checkType(l, 2, out active);
			CanvasGroup group = go.GetComponent<CanvasGroup>();
			if(group == null)
			{
				group = go.AddComponent<CanvasGroup>();
			}
			if(active)
			{
				group.interactable = true;
				group.alpha = 1f;
				group.blocksRaycasts = true;
			}
			else
			{
				group.interactable = false;
				group.alpha = 0f;
				group.blocksRaycasts = false;
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Assigns one sorting layer name and one order to the active renderers below the object. It is
	/// the name-based counterpart of SetSortingOrder, which takes a layer ID.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ApplyRenderOrder(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			string layerName = string.Empty;
			int order = 1;
			checkType(l, 2, out layerName);
			checkType(l, 3, out order);
			foreach(Renderer renderer in go.GetComponentsInChildren<Renderer>())
			{
				renderer.sortingLayerName = layerName;
				renderer.sortingOrder = order;
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Plays the object's ParticleSystem, and passing true also plays the systems on its children.
	/// The object itself must have a ParticleSystem, otherwise a Lua error is raised.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int PlayParticle(System.IntPtr l)
	{
		try
		{
			LuaUtil.checkSelfGameObjectWrapper(l).go.GetComponent<ParticleSystem>().Play(true);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Stops the object's ParticleSystem together with its child systems. It requires a
	/// ParticleSystem on the object itself, like PlayParticle.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int StopParticle(System.IntPtr l)
	{
		try
		{
			LuaUtil.checkSelfGameObjectWrapper(l).go.GetComponent<ParticleSystem>().Stop(true);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Enables or disables every RectMask2D under the object, including those on inactive
	/// descendants.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetMaskEnableRecursive(System.IntPtr l)
	{
		try
		{
			GameObject go = LuaUtil.checkSelfGameObjectWrapper(l).go;
			bool enabled;
			checkType(l, 2, out enabled);
			foreach(RectMask2D mask in go.GetComponentsInChildren<RectMask2D>(true))
			{
				mask.enabled = enabled;
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns two values: the sorting layer name and the order of the nearest Canvas on the object
	/// or one of its ancestors.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetCanvasSortingInfo(System.IntPtr l)
	{
		try
		{
			Canvas canvas = LuaUtil.checkSelfGameObjectWrapper(l).go.GetComponentInParent<Canvas>();
			string layerName;
			int order;
			if(canvas != null)
			{
				layerName = canvas.sortingLayerName;
				order = canvas.sortingOrder;
			}
			else
			{
				// When no Canvas is found, the fixed string "1" and order 0 are returned, so Lua
				// always receives two values.
				layerName = "1";
				order = 0;
			}
			pushValue(l, layerName);
			pushValue(l, order);
			return ok(l, 2);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Adds the project-specific GameObject helpers to the open type table. Several are registered
	/// under Lua names that differ from the C# method names, so a search for a Lua name must use
	/// the string here.
	/// </summary>
	static void addExtraMembers_GameObject(System.IntPtr l)
	{
		LuaUtil.addMember(l, AddMapComponentTypeCache, "AddMapComponentTypeCache", false);
		LuaUtil.addMember(l, GetComponent_1, "GetComponent_1", true);
		LuaUtil.addMember(l, SetChildActive, "SetChildActive", true);
		LuaUtil.addMember(l, ClearAllChild, "ClearAllChild", true);
		LuaUtil.addMember(l, GetPath, "GetPath", true);
		// Lua calls this as GetOrAddComponent, although the C# method is AddOrGetComponent.
		LuaUtil.addMember(l, AddOrGetComponent, "GetOrAddComponent", true);
		LuaUtil.addMember(l, AddOrGetMaterialEffectMgr, "AddOrGetMaterialEffectMgr", true);
		LuaUtil.addMember(l, AddOrGetHitEffectMgr, "AddOrGetHitEffectMgr", true);
		LuaUtil.addMember(l, GetAllCollidersInChildren, "GetAllCollidersInChildren", true);
		LuaUtil.addMember(l, GetComponent, "GetComponent", true);
		LuaUtil.addMember(l, GetChildComponent, "GetChildComponent", true);
		LuaUtil.addMember(l, GetTextComponent, "GetTextComponent", true);
		LuaUtil.addMember(l, GetImageComponent, "GetImageComponent", true);
		LuaUtil.addMember(l, EnableRaycastInChildren, "EnableRaycastInChildren", true);
		LuaUtil.addMember(l, ApplyUICamera, "ApplyUICamera", true);
		LuaUtil.addMember(l, SetLayerRecursive, "SetLayerRecursive", true);
		LuaUtil.addMember(l, SetLayer, "SetLayer", true);
		LuaUtil.addMember(l, GetLayer, "GetLayer", true);
		LuaUtil.addMember(l, FindChildRecursive, "FindChildRecursively", true);
		LuaUtil.addMember(l, SetChildText, "SetChildText", true);
		LuaUtil.addMember(l, SetSortingOrder, "SetSortingOrder", true);
		LuaUtil.addMember(l, SetFont, "SetFont", false);
		LuaUtil.addMember(l, ApplyActive, "ApplyActive", false);
		LuaUtil.addMember(l, SetActive, "SetActive", true);
		LuaUtil.addMember(l, ApplyLayer, "ApplyLayer", false);
		LuaUtil.addMember(l, Create, "Create", false);
		LuaUtil.addMember(l, Copy, "Copy", true);
		LuaUtil.addMember(l, AlignTo, "AlignTo", true);
		LuaUtil.addMember(l, AlignToChild, "AlignToChild", true);
		LuaUtil.addMember(l, SetParentChild, "SetParentChild", true);
		LuaUtil.addMember(l, SetMaterialColor, "SetMaterialColor", true);
		LuaUtil.addMember(l, SetCanvasPlaneDistance, "SetCanvasPlaneDistance", true);
		LuaUtil.addMember(l, SetCanvasRaycastEnabled, "SetCanvasRaycastEnabled", true);
		LuaUtil.addMember(l, SetUIEffectLayer, "SetUIEffectLayer", true);
		LuaUtil.addMember(l, GetAlpha, "GetAlpha", true);
		LuaUtil.addMember(l, SetAlpha, "SetAlpha", true);
		LuaUtil.addMember(l, SetColor, "SetColor", true);
		LuaUtil.addMember(l, SetActiveByCanvasGroup, "SetActiveByCanvasGroup", true);
		LuaUtil.addMember(l, ApplyRenderOrder, "ApplyRenderOrder", true);
		LuaUtil.addMember(l, PlayParticle, "PlayParticle", true);
		LuaUtil.addMember(l, StopParticle, "StopParticle", true);
		LuaUtil.addMember(l, SetMaskEnableRecursive, "SetMaskEnableRecursive", true);
		LuaUtil.addMember(l, GetCanvasSortingInfo, "GetCanvasSortingInfo", true);
	}

	/// <summary>
	/// Registers the standard GameObject queries, then the extra helpers, then the properties. It
	/// runs inside reg after reg_Object and before the Transform group.
	/// </summary>
	static void reg_GameObject(System.IntPtr l)
	{
		LuaUtil.addMember(l, GetComponentInChildren, "GetComponentInChildren", true);
		LuaUtil.addMember(l, GetComponentInParent, "GetComponentInParent", true);
		LuaUtil.addMember(l, GetImagesInChildren, "GetImagesInChildren", true);
		LuaUtil.addMember(l, GetComponents, "GetComponents", true);
		LuaUtil.addMember(l, GetComponentsInChildren, "GetComponentsInChildren", true);
		LuaUtil.addMember(l, CompareTag, "CompareTag", true);
		LuaUtil.addMember(l, FindWithTag_s, "FindWithTag", false);
		LuaUtil.addMember(l, FindGameObjectsWithTag_s, "FindGameObjectsWithTag", false);
		LuaUtil.addMember(l, Find_s, "Find", false);
		addExtraMembers_GameObject(l);
		addMember(l, "layer", get_layer, set_layer, true);
		addMember(l, "transform", get_transform, null, true);
		addMember(l, "activeSelf", get_activeSelf, null, true);
		addMember(l, "activeInHierarchy", get_activeInHierarchy, null, true);
		addMember(l, "tag", get_tag, set_tag, true);
	}

	/// <summary>
	/// Sets the full 3D anchored position of the RectTransform from three floats. Passing separate
	/// numbers avoids building a Vector3 on the Lua side.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAnchoredPos(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			rect.anchoredPosition3D = new Vector3(x, y, z);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the anchored position as three separate numbers instead of one Vector3 value.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetAnchoredPos(System.IntPtr l)
	{
		try
		{
			Vector3 pos = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform.anchoredPosition3D;
			pushValue(l, pos.x);
			pushValue(l, pos.y);
			pushValue(l, pos.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Tests whether the screen point (x, y) lies inside this rect as seen by the camera in
	/// argument 2. For a screen-space overlay canvas, Unity expects a null camera.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsScreenPointInSelfRect(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			Camera cam;
			checkType<Camera>(l, 2, out cam);
			float x;
			checkType(l, 3, out x);
			float y;
			checkType(l, 4, out y);
			Vector2 screenPoint = new Vector2(x, y);
			pushValue(l, RectTransformUtility.RectangleContainsScreenPoint(rect, screenPoint, cam));
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts the screen point (x, y) to local coordinates in this rect, using the camera in
	/// argument 2.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ScreenPointToLocalPointInRectangle(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			Camera cam;
			checkType<Camera>(l, 2, out cam);
			float x;
			checkType(l, 3, out x);
			float y;
			checkType(l, 4, out y);
			Vector2 screenPoint = new Vector2(x, y);
			Vector2 localPoint;
			// Two numbers are pushed only when Unity reports the point could be projected onto the
			// rect's plane. Otherwise zero values are returned and Lua receives nil.
			if(RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out localPoint))
			{
				pushValue(l, localPoint.x);
				pushValue(l, localPoint.y);
				return ok(l, 2);
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the sizeDelta as two numbers. This equals the rect size only when the anchors
	/// coincide.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetSizeDelta(System.IntPtr l)
	{
		try
		{
			Vector2 size = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform.sizeDelta;
			pushValue(l, size.x);
			pushValue(l, size.y);
			return ok(l, 2);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the 2D anchored position as two numbers, ignoring z.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetAnchoredPos2D(System.IntPtr l)
	{
		try
		{
			Vector2 pos = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform.anchoredPosition;
			pushValue(l, pos.x);
			pushValue(l, pos.y);
			return ok(l, 2);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the 2D anchored position. The z component of anchoredPosition3D is left as it was.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAnchoredPos2D(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			rect.anchoredPosition = new Vector2(x, y);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets sizeDelta from width and height. With stretched anchors these values add to the
	/// anchored size instead of replacing it.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetSizeDelta(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			float width;
			checkType(l, 2, out width);
			float height;
			checkType(l, 3, out height);
			rect.sizeDelta = new Vector2(width, height);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets localScale through the rectTransform field. The object must have a RectTransform for
	/// this to succeed.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetLocalScale(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			rect.localScale = new Vector3(x, y, z);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets anchorMax from two floats in normalized parent coordinates, where 0 to 1 spans the
	/// parent rect.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAnchorMax(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			rect.anchorMax = new Vector2(x, y);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets anchorMin from two floats. Together with anchorMax, it decides whether the rect
	/// stretches with its parent.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAnchorMin(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			rect.anchorMin = new Vector2(x, y);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets offsetMax, the offset of the upper-right corner from its anchor. Unity adjusts
	/// anchoredPosition and sizeDelta to match.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetOffsetMax(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			rect.offsetMax = new Vector2(x, y);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets offsetMin, the offset of the lower-left corner from its anchor, with the same knock-on
	/// effect on position and size.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetOffsetMin(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			rect.offsetMin = new Vector2(x, y);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the pivot in normalized rect coordinates. For example, (0.5, 0.5) is the centre.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetPivot(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			rect.pivot = new Vector2(x, y);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the pivot as two numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetPivot(System.IntPtr l)
	{
		try
		{
			Vector2 pivot = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform.pivot;
			pushValue(l, pivot.x);
			pushValue(l, pivot.y);
			return ok(l, 2);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Fills a Vector3 array supplied by Lua with the rect's four corners in local space. Unity
	/// expects an array of at least four elements, and no value is returned because the array is
	/// filled in place.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetLocalCorners(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			Vector3[] corners;
			checkType<Vector3[]>(l, 2, out corners);
			rect.GetLocalCorners(corners);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the local rect as four numbers: x, y, width and height. Here x and y are the
	/// lower-left corner relative to the pivot, so for a centred pivot they are negative half
	/// sizes.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetRect(System.IntPtr l)
	{
		try
		{
			Rect rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform.rect;
			pushValue(l, rect.x);
			pushValue(l, rect.y);
			pushValue(l, rect.width);
			pushValue(l, rect.height);
			return ok(l, 4);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns only the rect's width and height. Unlike GetSizeDelta, this is the actual computed
	/// size.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetRectSize(System.IntPtr l)
	{
		try
		{
			Rect rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform.rect;
			pushValue(l, rect.width);
			pushValue(l, rect.height);
			return ok(l, 2);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the computed width alone.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetRectWidth(System.IntPtr l)
	{
		try
		{
			Rect rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform.rect;
			pushValue(l, rect.width);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the computed height alone.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetRectHeight(System.IntPtr l)
	{
		try
		{
			Rect rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform.rect;
			pushValue(l, rect.height);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Same fill-in-place contract as GetLocalCorners, but the corners are in world space.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetWorldCorners(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			Vector3[] corners;
			checkType<Vector3[]>(l, 2, out corners);
			rect.GetWorldCorners(corners);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Places the rect against one edge of its parent with the given inset and size.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetInsetAndSizeFromParentEdge(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			// The edge is read as a raw integer without validation. Unity numbers
			// RectTransform.Edge as Left 0, Right 1, Top 2 and Bottom 3.
			RectTransform.Edge edge = (RectTransform.Edge)LuaDLL.lua_tointeger(l, 2);
			float inset;
			checkType(l, 3, out inset);
			float size;
			checkType(l, 4, out size);
			rect.SetInsetAndSizeFromParentEdge(edge, inset, size);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Resizes along one axis while keeping the current anchors. Unity recomputes sizeDelta to
	/// reach the requested size.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetSizeWithCurrentAnchors(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			// The axis is a raw integer cast to the enum, where Horizontal is 0 and Vertical is 1.
			RectTransform.Axis axis = (RectTransform.Axis)LuaDLL.lua_tointeger(l, 2);
			float size;
			checkType(l, 3, out size);
			rect.SetSizeWithCurrentAnchors(axis, size);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Read-only property that pushes the Rect as a single value. The GetRect helpers instead
	/// return its fields as separate numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_rect(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			pushValue(l, rect.rect);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_anchorMin(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			pushValue(l, rect.anchorMin);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Property setters read a Vector2 value type from slot 2 with checkValueType, so Lua assigns
	/// an actual Vector2 here, not two numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_anchorMin(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			Vector2 value;
			checkValueType(l, 2, out value);
			rect.anchorMin = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Getter half of the anchorMax property. It pushes a Vector2 value.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_anchorMax(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			pushValue(l, rect.anchorMax);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_anchorMax(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			Vector2 value;
			checkValueType(l, 2, out value);
			rect.anchorMax = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes anchoredPosition3D as a Vector3 value. GetAnchoredPos returns the same data as three
	/// numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_anchoredPosition3D(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			pushValue(l, rect.anchoredPosition3D);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Assigns anchoredPosition3D from a Vector3 value in slot 2.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_anchoredPosition3D(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			Vector3 value;
			checkValueType(l, 2, out value);
			rect.anchoredPosition3D = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the 2D anchored position as a Vector2 value.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_anchoredPosition(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			pushValue(l, rect.anchoredPosition);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_anchoredPosition(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			Vector2 value;
			checkValueType(l, 2, out value);
			rect.anchoredPosition = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes sizeDelta as a Vector2 value.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_sizeDelta(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			pushValue(l, rect.sizeDelta);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_sizeDelta(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			Vector2 value;
			checkValueType(l, 2, out value);
			rect.sizeDelta = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the pivot as a Vector2 value.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_pivot(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			pushValue(l, rect.pivot);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_pivot(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			Vector2 value;
			checkValueType(l, 2, out value);
			rect.pivot = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes offsetMin as a Vector2 value.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_offsetMin(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			pushValue(l, rect.offsetMin);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_offsetMin(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			Vector2 value;
			checkValueType(l, 2, out value);
			rect.offsetMin = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes offsetMax as a Vector2 value.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_offsetMax(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			pushValue(l, rect.offsetMax);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_offsetMax(System.IntPtr l)
	{
		try
		{
			RectTransform rect = LuaUtil.checkSelfGameObjectWrapper(l).rectTransform;
			Vector2 value;
			checkValueType(l, 2, out value);
			rect.offsetMax = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Adds the number-argument RectTransform helpers. Each one takes or returns plain floats in
	/// place of Vector values.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static void addExtraMembers_RectTransform(System.IntPtr l)
	{
		LuaUtil.addMember(l, SetAnchorMax, "SetAnchorMax", true);
		LuaUtil.addMember(l, SetAnchorMin, "SetAnchorMin", true);
		LuaUtil.addMember(l, SetOffsetMax, "SetOffsetMax", true);
		LuaUtil.addMember(l, SetOffsetMin, "SetOffsetMin", true);
		LuaUtil.addMember(l, SetAnchoredPos, "SetAnchoredPos", true);
		LuaUtil.addMember(l, SetAnchoredPos2D, "SetAnchoredPos2D", true);
		LuaUtil.addMember(l, SetSizeDelta, "SetSizeDelta", true);
		LuaUtil.addMember(l, SetLocalScale, "SetLocalScale", true);
		LuaUtil.addMember(l, SetPivot, "SetPivot", true);
		LuaUtil.addMember(l, GetPivot, "GetPivot", true);
		LuaUtil.addMember(l, GetAnchoredPos, "GetAnchoredPos", true);
		LuaUtil.addMember(l, GetAnchoredPos2D, "GetAnchoredPos2D", true);
		LuaUtil.addMember(l, GetSizeDelta, "GetSizeDelta", true);
		LuaUtil.addMember(l, IsScreenPointInSelfRect, "IsScreenPointInSelfRect", true);
		LuaUtil.addMember(l, ScreenPointToLocalPointInRectangle, "ScreenPointToLocalPointInRectangle", true);
	}

	/// <summary>
	/// Registers the RectTransform methods, then the number-based helpers, then the Vector-valued
	/// properties. It is the last member group added before reg builds the metatable.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static void reg_RectTranform(System.IntPtr l)
	{
		LuaUtil.addMember(l, GetLocalCorners, "GetLocalCorners", true);
		LuaUtil.addMember(l, GetWorldCorners, "GetWorldCorners", true);
		LuaUtil.addMember(l, SetInsetAndSizeFromParentEdge, "SetInsetAndSizeFromParentEdge", true);
		LuaUtil.addMember(l, SetSizeWithCurrentAnchors, "SetSizeWithCurrentAnchors", true);
		LuaUtil.addMember(l, GetRect, "GetRect", true);
		LuaUtil.addMember(l, GetRectSize, "GetRectSize", true);
		LuaUtil.addMember(l, GetRectWidth, "GetRectWidth", true);
		LuaUtil.addMember(l, GetRectHeight, "GetRectHeight", true);
		addExtraMembers_RectTransform(l);
		addMember(l, "rect", get_rect, null, true);
		addMember(l, "anchorMin", get_anchorMin, set_anchorMin, true);
		addMember(l, "anchorMax", get_anchorMax, set_anchorMax, true);
		addMember(l, "anchoredPosition3D", get_anchoredPosition3D, set_anchoredPosition3D, true);
		addMember(l, "anchoredPosition", get_anchoredPosition, set_anchoredPosition, true);
		addMember(l, "sizeDelta", get_sizeDelta, set_sizeDelta, true);
		addMember(l, "pivot", get_pivot, set_pivot, true);
		addMember(l, "offsetMin", get_offsetMin, set_offsetMin, true);
		addMember(l, "offsetMax", get_offsetMax, set_offsetMax, true);
	}

	/// <summary>
	/// Reparents the object under the Transform in argument 2. With a third argument,
	/// worldPositionStays decides whether the world pose is kept. With only two, Unity keeps the
	/// world pose.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetParent(System.IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if(argc == 2)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Transform parent;
				checkType(l, 2, out parent);
				trans.SetParent(parent);
				return ok(l, 0);
			}
			if(argc == 3)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Transform parent;
				checkType(l, 2, out parent);
				bool worldPositionStays;
				checkType(l, 3, out worldPositionStays);
				trans.SetParent(parent, worldPositionStays);
				return ok(l, 0);
			}
			return error(l, "New object failed.");
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Picks the Translate overload from the argument count and the types. The checks run in the
	/// order written, so an earlier match wins.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Translate(System.IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// Two arguments mean self plus a Vector3, which translates in local space by Unity's
			// default.
			if(argc == 2)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 translation;
				checkValueType(l, 2, out translation);
				trans.Translate(translation);
				return ok(l, 0);
			}
			// Three arguments are tried first as a Vector3 plus a relative Transform, and then as
			// a Vector3 plus a Space.
			if(matchType(l, argc, 2, typeof(Vector3), typeof(Transform)))
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 translation;
				checkValueType(l, 2, out translation);
				Transform relativeTo;
				checkType(l, 3, out relativeTo);
				trans.Translate(translation, relativeTo);
				return ok(l, 0);
			}
			// The Space arrives as an integer. In Unity's enum, World is 0 and Self is 1.
			if(matchType(l, argc, 2, typeof(Vector3), typeof(Space)))
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 translation;
				checkValueType(l, 2, out translation);
				Space space = (Space)LuaDLL.lua_tointeger(l, 3);
				trans.Translate(translation, space);
				return ok(l, 0);
			}
			// Any four-argument call is treated as three floats, before the typed five-argument
			// checks below.
			if(argc == 4)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				float x;
				checkType(l, 2, out x);
				float y;
				checkType(l, 3, out y);
				float z;
				checkType(l, 4, out z);
				trans.Translate(x, y, z);
				return ok(l, 0);
			}
			// Five arguments are tried as three floats plus a Transform, and then as three floats
			// plus a Space.
			if(matchType(l, argc, 2, typeof(float), typeof(float), typeof(float), typeof(Transform)))
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				float x;
				checkType(l, 2, out x);
				float y;
				checkType(l, 3, out y);
				float z;
				checkType(l, 4, out z);
				Transform relativeTo;
				checkType(l, 5, out relativeTo);
				trans.Translate(x, y, z, relativeTo);
				return ok(l, 0);
			}
			if(matchType(l, argc, 2, typeof(float), typeof(float), typeof(float), typeof(Space)))
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				float x;
				checkType(l, 2, out x);
				float y;
				checkType(l, 3, out y);
				float z;
				checkType(l, 4, out z);
				Space space = (Space)LuaDLL.lua_tointeger(l, 5);
				trans.Translate(x, y, z, space);
				return ok(l, 0);
			}
			return error(l, "New object failed.");
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Picks the Rotate overload from the argument count and the types, in the same ordered style
	/// as Translate.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Rotate(System.IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if(argc == 2)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 eulers;
				checkValueType(l, 2, out eulers);
				trans.Rotate(eulers);
				return ok(l, 0);
			}
			// A Vector3 with a float is axis-angle rotation, which is tried before a Vector3 with
			// a Space. A Space passed as a number could match this check first if it is also
			// accepted as a float.
			if(matchType(l, argc, 2, typeof(Vector3), typeof(float)))
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 axis;
				checkValueType(l, 2, out axis);
				float angle;
				checkType(l, 3, out angle);
				trans.Rotate(axis, angle);
				return ok(l, 0);
			}
			if(matchType(l, argc, 2, typeof(Vector3), typeof(Space)))
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 eulers;
				checkValueType(l, 2, out eulers);
				Space space = (Space)LuaDLL.lua_tointeger(l, 3);
				trans.Rotate(eulers, space);
				return ok(l, 0);
			}
			if(matchType(l, argc, 2, typeof(Vector3), typeof(float), typeof(Space)))
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 axis;
				checkValueType(l, 2, out axis);
				float angle;
				checkType(l, 3, out angle);
				Space space = (Space)LuaDLL.lua_tointeger(l, 4);
				trans.Rotate(axis, angle, space);
				return ok(l, 0);
			}
			// Three floats are Euler angles in degrees, applied around the local axes by default.
			if(matchType(l, argc, 2, typeof(float), typeof(float), typeof(float)))
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				float x;
				checkType(l, 2, out x);
				float y;
				checkType(l, 3, out y);
				float z;
				checkType(l, 4, out z);
				trans.Rotate(x, y, z);
				return ok(l, 0);
			}
			// Any five-argument call is taken as three Euler floats plus a Space given as an
			// integer.
			if(argc == 5)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				float x;
				checkType(l, 2, out x);
				float y;
				checkType(l, 3, out y);
				float z;
				checkType(l, 4, out z);
				Space space = (Space)LuaDLL.lua_tointeger(l, 5);
				trans.Rotate(x, y, z, space);
				return ok(l, 0);
			}
			return error(l, "New object failed.");
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Rotates around a world-space point and axis by an angle in degrees. This changes both the
	/// position and the rotation.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int RotateAround(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Vector3 point;
			checkValueType(l, 2, out point);
			Vector3 axis;
			checkValueType(l, 3, out axis);
			float angle;
			checkType(l, 4, out angle);
			trans.RotateAround(point, axis, angle);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Chooses among the four LookAt forms by type. A Vector3 target is tried before a Transform
	/// target, and the up vector defaults to world up when it is omitted.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LookAt(System.IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// Each check matches the exact argument count, so a call with an extra trailing value
			// falls through to the error.
			if(matchType(l, argc, 2, typeof(Vector3)))
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 worldPosition;
				checkValueType(l, 2, out worldPosition);
				trans.LookAt(worldPosition);
				return ok(l, 0);
			}
			if(matchType(l, argc, 2, typeof(Transform)))
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Transform target;
				checkType(l, 2, out target);
				trans.LookAt(target);
				return ok(l, 0);
			}
			if(matchType(l, argc, 2, typeof(Vector3), typeof(Vector3)))
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 worldPosition;
				checkValueType(l, 2, out worldPosition);
				Vector3 worldUp;
				checkValueType(l, 3, out worldUp);
				trans.LookAt(worldPosition, worldUp);
				return ok(l, 0);
			}
			if(matchType(l, argc, 2, typeof(Transform), typeof(Vector3)))
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Transform target;
				checkType(l, 2, out target);
				Vector3 worldUp;
				checkValueType(l, 3, out worldUp);
				trans.LookAt(target, worldUp);
				return ok(l, 0);
			}
			return error(l, "New object failed.");
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts a direction from local to world space, ignoring scale, and pushes it as a Vector3.
	/// Two arguments take a Vector3 and four take three floats.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TransformDirection(System.IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if(argc == 2)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 direction;
				checkValueType(l, 2, out direction);
				pushValue(l, trans.TransformDirection(direction));
				return ok(l, 1);
			}
			if(argc == 4)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				float x;
				checkType(l, 2, out x);
				float y;
				checkType(l, 3, out y);
				float z;
				checkType(l, 4, out z);
				pushValue(l, trans.TransformDirection(x, y, z));
				return ok(l, 1);
			}
			return error(l, "New object failed.");
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Inverse of TransformDirection: world to local, ignoring scale, with the same two argument
	/// shapes.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int InverseTransformDirection(System.IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if(argc == 2)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 direction;
				checkValueType(l, 2, out direction);
				pushValue(l, trans.InverseTransformDirection(direction));
				return ok(l, 1);
			}
			if(argc == 4)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				float x;
				checkType(l, 2, out x);
				float y;
				checkType(l, 3, out y);
				float z;
				checkType(l, 4, out z);
				pushValue(l, trans.InverseTransformDirection(x, y, z));
				return ok(l, 1);
			}
			return error(l, "New object failed.");
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Like TransformDirection, but scale is applied as well.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TransformVector(System.IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if(argc == 2)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 vector;
				checkValueType(l, 2, out vector);
				pushValue(l, trans.TransformVector(vector));
				return ok(l, 1);
			}
			if(argc == 4)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				float x;
				checkType(l, 2, out x);
				float y;
				checkType(l, 3, out y);
				float z;
				checkType(l, 4, out z);
				pushValue(l, trans.TransformVector(x, y, z));
				return ok(l, 1);
			}
			return error(l, "New object failed.");
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// World-to-local vector conversion that includes scale, with the same two argument shapes.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int InverseTransformVector(System.IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if(argc == 2)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 vector;
				checkValueType(l, 2, out vector);
				pushValue(l, trans.InverseTransformVector(vector));
				return ok(l, 1);
			}
			if(argc == 4)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				float x;
				checkType(l, 2, out x);
				float y;
				checkType(l, 3, out y);
				float z;
				checkType(l, 4, out z);
				pushValue(l, trans.InverseTransformVector(x, y, z));
				return ok(l, 1);
			}
			return error(l, "New object failed.");
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts a world point to local space, including position, rotation and scale.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int InverseTransformPoint(System.IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if(argc == 2)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				Vector3 position;
				checkValueType(l, 2, out position);
				pushValue(l, trans.InverseTransformPoint(position));
				return ok(l, 1);
			}
			if(argc == 4)
			{
				Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
				float x;
				checkType(l, 2, out x);
				float y;
				checkType(l, 3, out y);
				float z;
				checkType(l, 4, out z);
				pushValue(l, trans.InverseTransformPoint(x, y, z));
				return ok(l, 1);
			}
			return error(l, "New object failed.");
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Unparents every child of the object. The children are kept, unlike ClearAllChild, which also
	/// destroys them.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DetachChildren(System.IntPtr l)
	{
		try
		{
			LuaUtil.checkSelfGameObjectWrapper(l).transform.DetachChildren();
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Moves the object to index 0 among its siblings, which makes a UI element draw behind its
	/// siblings.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAsFirstSibling(System.IntPtr l)
	{
		try
		{
			LuaUtil.checkSelfGameObjectWrapper(l).transform.SetAsFirstSibling();
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Moves the object to the last sibling index, which makes a UI element draw in front of its
	/// siblings.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetAsLastSibling(System.IntPtr l)
	{
		try
		{
			LuaUtil.checkSelfGameObjectWrapper(l).transform.SetAsLastSibling();
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Moves the object to the given sibling index.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetSiblingIndex(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			int index;
			checkType(l, 2, out index);
			trans.SetSiblingIndex(index);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the object's index among its siblings, counted from 0.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetSiblingIndex(System.IntPtr l)
	{
		try
		{
			int index = LuaUtil.checkSelfGameObjectWrapper(l).transform.GetSiblingIndex();
			pushValue(l, index);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Instance lookup of a direct child or a slash-separated path under this Transform. It pushes
	/// the Transform, or nil when nothing is found.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Find(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			string name;
			checkType(l, 2, out name);
			pushValue(l, trans.Find(name));
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// True when the object is the given Transform or a descendant of it, since Unity counts a
	/// Transform as a child of itself.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsChildOf(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Transform parent;
			checkType(l, 2, out parent);
			pushValue(l, trans.IsChildOf(parent));
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Same lookup as Find, but a nil name returns zero values immediately instead of reaching
	/// Transform.Find.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int FindChild(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			string name;
			checkType(l, 2, out name);
			// The nil-name check matters because Transform.Find with a null name throws in Unity.
			if(name == null)
			{
				return ok(l, 0);
			}
			pushValue(l, trans.Find(name));
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the child at the given index. An index outside 0 to childCount - 1 throws, and the
	/// catch block turns that into a Lua error.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetChild(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			int index;
			checkType(l, 2, out index);
			pushValue(l, trans.GetChild(index));
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the world position as a Vector3. GetPos and UnPackPos return the same data as three
	/// numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_position(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.position);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Assigns the world position from a Vector3 value in slot 2.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_position(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Vector3 value;
			checkValueType(l, 2, out value);
			trans.position = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the position relative to the parent as a Vector3.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_localPosition(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.localPosition);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_localPosition(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Vector3 value;
			checkValueType(l, 2, out value);
			trans.localPosition = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes world Euler angles. Unity normalizes each angle to the range 0 to 360, so the value
	/// read back can differ from the value set. For example, -90 is read back as 270.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_eulerAngles(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.eulerAngles);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_eulerAngles(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Vector3 value;
			checkValueType(l, 2, out value);
			trans.eulerAngles = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes Euler angles relative to the parent, normalized in the same way.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_localEulerAngles(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.localEulerAngles);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_localEulerAngles(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Vector3 value;
			checkValueType(l, 2, out value);
			trans.localEulerAngles = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the world-space right axis of the Transform.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_right(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.right);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Assigning right rotates the object so its red axis points along the vector.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_right(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Vector3 value;
			checkValueType(l, 2, out value);
			trans.right = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the world-space up axis of the Transform.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_up(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.up);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_up(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Vector3 value;
			checkValueType(l, 2, out value);
			trans.up = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the world-space forward axis of the Transform.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_forward(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.forward);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Assigning forward rotates the object to face along the vector. A zero vector gives no usable
	/// direction.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_forward(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Vector3 value;
			checkValueType(l, 2, out value);
			trans.forward = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the world rotation as a Quaternion value.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_rotation(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.rotation);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_rotation(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Quaternion value;
			checkValueType(l, 2, out value);
			trans.rotation = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the rotation relative to the parent as a Quaternion value.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_localRotation(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.localRotation);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_localRotation(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Quaternion value;
			checkValueType(l, 2, out value);
			trans.localRotation = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the local scale as a Vector3 value.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_localScale(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.localScale);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Assigns local scale from slot 2 using checkType, whereas the other Vector setters use
	/// checkValueType.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_localScale(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Vector3 value;
			checkType(l, 2, out value);
			trans.localScale = value;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Read-only count of direct children. Grandchildren are not counted.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_childCount(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.childCount);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Read-only approximate world scale, combining the scales of all ancestors.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_lossyScale(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.lossyScale);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Resets the local pose to the identity: zero position, no rotation and unit scale.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int ResetToOrigin(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			trans.localPosition = Vector3.zero;
			trans.localRotation = Quaternion.identity;
			trans.localScale = Vector3.one;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Parents the object under argument 2 and then resets its local pose, so it ends up exactly at
	/// the new parent's origin.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Anchor(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Transform parent;
			checkType(l, 2, out parent);
			// Assigning parent keeps the world pose during the move, and the next three lines then
			// overwrite the local values.
			trans.parent = parent;
			trans.localPosition = Vector3.zero;
			trans.localRotation = Quaternion.identity;
			trans.localScale = Vector3.one;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Like Anchor, but the parent is the child or path named by argument 3 under argument 2. If
	/// that child is missing, the object is unparented instead.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AnchorChild(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Transform parent;
			checkType(l, 2, out parent);
			string childName = string.Empty;
			checkType(l, 3, out childName);
			trans.SetParent(parent.Find(childName));
			trans.localPosition = Vector3.zero;
			trans.localRotation = Quaternion.identity;
			trans.localScale = Vector3.one;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the world yaw, which is the y Euler angle in the range 0 to 360.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetYaw(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.rotation.eulerAngles.y);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets position and rotation together from one packed table. Argument 2 is {px, py, pz, ex,
	/// ey, ez}, and argument 3 chooses between local (true) and world (false) space.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetPosAndRot(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Vector3 pos = Vector3.zero;
			Quaternion rot = Quaternion.identity;
			// When argument 2 is not a table, the defaults stay in place, so the object is moved
			// to the origin with the identity rotation.
			if(LuaDLL.lua_istable(l, 2))
			{
				float x, y, z;
				// The six rawgeti calls push the values onto stack slots 4 to 9, which assumes
				// exactly three arguments were passed. For example, {1, 2, 3, 0, 90, 0} gives
				// position (1, 2, 3) and a 90 degree yaw.
				LuaDLL.lua_rawgeti(l, 2, 1);
				checkType(l, 4, out x);
				LuaDLL.lua_rawgeti(l, 2, 2);
				checkType(l, 5, out y);
				LuaDLL.lua_rawgeti(l, 2, 3);
				checkType(l, 6, out z);
				pos.Set(x, y, z);
				LuaDLL.lua_rawgeti(l, 2, 4);
				checkType(l, 7, out x);
				LuaDLL.lua_rawgeti(l, 2, 5);
				checkType(l, 8, out y);
				LuaDLL.lua_rawgeti(l, 2, 6);
				checkType(l, 9, out z);
				rot = Quaternion.Euler(x, y, z);
			}
			// The space flag is read after the table. The six pushed values stay on the stack
			// until the call returns.
			bool local = false;
			checkType(l, 3, out local);
			if(local)
			{
				trans.localPosition = pos;
				trans.localRotation = rot;
			}
			else
			{
				trans.position = pos;
				trans.rotation = rot;
			}
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the world position from three floats.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetPos(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			trans.position = new Vector3(x, y, z);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the position relative to the parent from three floats.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetLocalPos(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			trans.localPosition = new Vector3(x, y, z);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Points the forward axis along (x, y, z), in the same way as assigning the forward property.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetForward(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			trans.forward = new Vector3(x, y, z);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the local position as three numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetLocalPos(System.IntPtr l)
	{
		try
		{
			Vector3 pos = LuaUtil.checkSelfGameObjectWrapper(l).transform.localPosition;
			pushValue(l, pos.x);
			pushValue(l, pos.y);
			pushValue(l, pos.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the world position as three numbers, the same as UnPackPos.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetPos(System.IntPtr l)
	{
		try
		{
			Vector3 pos = LuaUtil.checkSelfGameObjectWrapper(l).transform.position;
			pushValue(l, pos.x);
			pushValue(l, pos.y);
			pushValue(l, pos.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the local scale from three floats.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetScale(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			trans.localScale = new Vector3(x, y, z);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the local scale as three numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetScale(System.IntPtr l)
	{
		try
		{
			Vector3 scale = LuaUtil.checkSelfGameObjectWrapper(l).transform.localScale;
			pushValue(l, scale.x);
			pushValue(l, scale.y);
			pushValue(l, scale.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Builds a local rotation from pitch, yaw and roll given in degrees.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetCutSceneCamRotation(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float pitch;
			checkType(l, 2, out pitch);
			float yaw;
			checkType(l, 3, out yaw);
			float roll;
			checkType(l, 4, out roll);
			Quaternion pitchRot = Quaternion.Euler(pitch, 0f, 0f);
			Quaternion yawRot = Quaternion.Euler(0f, yaw, 0f);
			Quaternion rollRot = Quaternion.Euler(0f, 0f, roll);
			// The product order is pitch, then roll, then yaw. Quaternion products do not commute,
			// so reordering these factors changes the orientation whenever more than one angle is
			// nonzero.
			trans.localRotation = pitchRot * rollRot * yawRot;
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the local Euler angles from three floats, in degrees.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetEulerAngles(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			trans.localEulerAngles = new Vector3(x, y, z);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the local rotation through Quaternion.Euler, which gives the same orientation as
	/// SetEulerAngles with the same three values.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetRotFromEuler(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			trans.localRotation = Quaternion.Euler(x, y, z);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the local Euler angles as three numbers, each normalized to the range 0 to 360.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetEulerAngles(System.IntPtr l)
	{
		try
		{
			Vector3 angles = LuaUtil.checkSelfGameObjectWrapper(l).transform.localEulerAngles;
			pushValue(l, angles.x);
			pushValue(l, angles.y);
			pushValue(l, angles.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets a world rotation with only yaw, clearing any pitch and roll.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetRotWithYaw(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float yaw;
			checkType(l, 2, out yaw);
			trans.eulerAngles = new Vector3(0f, yaw, 0f);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Places the object relative to another wrapped object, with an optional packed table {ox, oy,
	/// oz, ex, ey, ez} in argument 3. The offset is in the target's local space, and the Euler part
	/// is applied on top of the target's rotation. Lua calls this as AlignTo.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int AlignToObj(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			// The cast throws if argument 2 is not a GameObjectWrapper, and that exception becomes
			// a Lua error. The check below catches the case of a wrapper whose transform is
			// missing or destroyed.
			Transform target = ((GameObjectWrapper)checkObj(l, 2)).transform;
			// Unity's bool conversion treats a destroyed Transform as false, so the call fails
			// with a message instead of moving the object.
			if(!target)
			{
				return error(l, "AlignToObject must has GameObject as second param");
			}
			Vector3 offset = Vector3.zero;
			Quaternion rot = Quaternion.identity;
			// The packed values are read into slots 4 to 9, as in SetPosAndRot, which assumes
			// exactly three arguments.
			if(LuaDLL.lua_istable(l, 3))
			{
				float x, y, z;
				LuaDLL.lua_rawgeti(l, 3, 1);
				checkType(l, 4, out x);
				LuaDLL.lua_rawgeti(l, 3, 2);
				checkType(l, 5, out y);
				LuaDLL.lua_rawgeti(l, 3, 3);
				checkType(l, 6, out z);
				offset.Set(x, y, z);
				LuaDLL.lua_rawgeti(l, 3, 4);
				checkType(l, 7, out x);
				LuaDLL.lua_rawgeti(l, 3, 5);
				checkType(l, 8, out y);
				LuaDLL.lua_rawgeti(l, 3, 6);
				checkType(l, 9, out z);
				rot = Quaternion.Euler(x, y, z);
			}
			// The extra rotation is multiplied on the right, so it is applied in the target's
			// local frame. For example, a yaw of 90 turns the object relative to where the target
			// faces.
			trans.rotation = target.rotation * rot;
			// The offset goes through the full local-to-world matrix, so the target's scale
			// applies as well. For example, a target at (10, 0, 0) with scale 2 and no rotation
			// maps an offset of (1, 0, 0) to (12, 0, 0).
			trans.position = target.localToWorldMatrix.MultiplyPoint(offset);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts a local point given as three floats to world space and returns three numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Transform3FTo3F(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			Vector3 point = trans.TransformPoint(new Vector3(x, y, z));
			pushValue(l, point.x);
			pushValue(l, point.y);
			pushValue(l, point.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts a local point given as a Vector3 to world space and returns three numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TransformPointTo3F(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Vector3 point;
			checkValueType(l, 2, out point);
			point = trans.TransformPoint(point);
			pushValue(l, point.x);
			pushValue(l, point.y);
			pushValue(l, point.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts a local direction to world space, normalizes it, and returns three numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TransformDirectionXYZ(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			Vector3 dir = trans.TransformDirection(new Vector3(x, y, z));
			// Normalizing yields a unit vector. Unity sets a vector that is too small to normalize
			// to zero.
			dir.Normalize();
			pushValue(l, dir.x);
			pushValue(l, dir.y);
			pushValue(l, dir.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts a local vector to world space, including scale, and returns three numbers without
	/// normalizing.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TransformVectorXYZ(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			Vector3 vector = trans.TransformVector(new Vector3(x, y, z));
			pushValue(l, vector.x);
			pushValue(l, vector.y);
			pushValue(l, vector.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Maps a world point into local space through worldToLocalMatrix and returns three numbers. It
	/// is the three-number counterpart of InverseTransformPoint.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int World2LocalTransform(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			Vector3 local = trans.worldToLocalMatrix.MultiplyPoint(new Vector3(x, y, z));
			pushValue(l, local.x);
			pushValue(l, local.y);
			pushValue(l, local.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Turns the object to face along the direction (x, y, z) from its current position, by looking
	/// at position + direction.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LookAtDir(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			trans.LookAt(trans.position + new Vector3(x, y, z));
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Turns the object toward the point (x, z) at its own height. Keeping y unchanged limits the
	/// turn to yaw.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LookAtXZ(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float z;
			checkType(l, 3, out z);
			trans.LookAt(new Vector3(x, trans.position.y, z));
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Turns the object to face the world point (x, y, z), with world up as the up vector.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int LookAtXYZ(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			trans.LookAt(new Vector3(x, y, z));
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts a local point to world space and pushes it as one Vector3. Transform3FTo3F returns
	/// the same result as three numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Transform3F(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			pushValue(l, trans.TransformPoint(x, y, z));
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts a local Vector3 point to world space and pushes a Vector3.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int TransformPoint(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Vector3 point;
			checkValueType(l, 2, out point);
			pushValue(l, trans.TransformPoint(point));
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the world position as three numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UnPackPos(System.IntPtr l)
	{
		try
		{
			Vector3 pos = LuaUtil.checkSelfGameObjectWrapper(l).transform.position;
			pushValue(l, pos.x);
			pushValue(l, pos.y);
			pushValue(l, pos.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the local position as three numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UnPackLocalPos(System.IntPtr l)
	{
		try
		{
			Vector3 pos = LuaUtil.checkSelfGameObjectWrapper(l).transform.localPosition;
			pushValue(l, pos.x);
			pushValue(l, pos.y);
			pushValue(l, pos.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns six numbers from one call: the world position followed by the forward axis.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UnpackPosAndForward(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Vector3 pos = trans.position;
			pushValue(l, pos.x);
			pushValue(l, pos.y);
			pushValue(l, pos.z);
			Vector3 forward = trans.forward;
			pushValue(l, forward.x);
			pushValue(l, forward.y);
			pushValue(l, forward.z);
			return ok(l, 6);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the world forward axis as three numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UnPackForward(System.IntPtr l)
	{
		try
		{
			Vector3 forward = LuaUtil.checkSelfGameObjectWrapper(l).transform.forward;
			pushValue(l, forward.x);
			pushValue(l, forward.y);
			pushValue(l, forward.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the world right axis as three numbers.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UnPackRight(System.IntPtr l)
	{
		try
		{
			Vector3 right = LuaUtil.checkSelfGameObjectWrapper(l).transform.right;
			pushValue(l, right.x);
			pushValue(l, right.y);
			pushValue(l, right.z);
			return ok(l, 3);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the parent Transform, which is nil at the scene root.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_parent(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.parent);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reparents through SetParent while keeping the world pose. Assigning nil moves the object to
	/// the scene root.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_parent(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			Transform parent;
			checkType(l, 2, out parent);
			trans.SetParent(parent);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets a float property on the shared material of a named child's Renderer. Because it is the
	/// shared material, every object using that material sees the change.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetChildMaterialParam(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			string childName;
			checkType(l, 2, out childName);
			string property;
			checkType(l, 3, out property);
			float value;
			checkType(l, 4, out value);
			// The chain requires the child, its Renderer and a shared material to exist. A break
			// anywhere in the chain throws and becomes a Lua error.
			trans.Find(childName).GetComponent<Renderer>().sharedMaterial.SetFloat(property, value);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Sets the local rotation from three Euler angles in degrees, with the same effect as
	/// SetRotFromEuler.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int SetLocalRotation(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			float x;
			checkType(l, 2, out x);
			float y;
			checkType(l, 3, out y);
			float z;
			checkType(l, 4, out z);
			trans.localRotation = Quaternion.Euler(x, y, z);
			return ok(l, 0);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the GameObject that owns the wrapper's transform.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_gameObject(System.IntPtr l)
	{
		try
		{
			Transform trans = LuaUtil.checkSelfGameObjectWrapper(l).transform;
			pushValue(l, trans.gameObject);
			return ok(l, 1);
		}
		catch(Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Adds the number-based Transform helpers and the parent property. Several helpers return
	/// three or six numbers so that Lua can avoid building Vector3 values.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static void addExtraMembers_Transform(System.IntPtr l)
	{
		LuaUtil.addMember(l, LookAtDir, "LookAtDir", true);
		LuaUtil.addMember(l, LookAtXZ, "LookAtXZ", true);
		LuaUtil.addMember(l, LookAtXYZ, "LookAtXYZ", true);
		LuaUtil.addMember(l, Transform3FTo3F, "Transform3FTo3F", true);
		LuaUtil.addMember(l, TransformPoint, "TransformPoint", true);
		LuaUtil.addMember(l, Transform3F, "Transform3F", true);
		LuaUtil.addMember(l, TransformPointTo3F, "TransformPointTo3F", true);
		LuaUtil.addMember(l, TransformVectorXYZ, "TransformVectorXYZ", true);
		LuaUtil.addMember(l, TransformDirectionXYZ, "TransformDirectionXYZ", true);
		LuaUtil.addMember(l, SetRotWithYaw, "SetRotWithYaw", true);
		LuaUtil.addMember(l, SetPos, "SetPos", true);
		LuaUtil.addMember(l, GetPos, "GetPos", true);
		LuaUtil.addMember(l, SetEulerAngles, "SetEulerAngles", true);
		LuaUtil.addMember(l, SetRotFromEuler, "SetRotFromEuler", true);
		LuaUtil.addMember(l, GetEulerAngles, "GetEulerAngles", true);
		LuaUtil.addMember(l, SetLocalPos, "SetLocalPos", true);
		LuaUtil.addMember(l, SetForward, "SetForward", true);
		LuaUtil.addMember(l, GetLocalPos, "GetLocalPos", true);
		LuaUtil.addMember(l, SetLocalRotation, "SetLocalRotation", true);
		LuaUtil.addMember(l, SetScale, "SetScale", true);
		LuaUtil.addMember(l, GetScale, "GetScale", true);
		LuaUtil.addMember(l, SetRotWithYaw, "SetRotWithYaw", true);
		LuaUtil.addMember(l, ResetToOrigin, "ResetToOrigin", true);
		LuaUtil.addMember(l, SetCutSceneCamRotation, "SetCutSceneCamRotation", true);
		LuaUtil.addMember(l, Anchor, "Anchor", true);
		LuaUtil.addMember(l, AnchorChild, "AnchorChild", true);
		LuaUtil.addMember(l, GetYaw, "GetYaw", true);
		LuaUtil.addMember(l, SetPosAndRot, "SetPosAndRot", true);
		LuaUtil.addMember(l, AlignToObj, "AlignTo", true);
		LuaUtil.addMember(l, UnPackPos, "UnPackPos", true);
		LuaUtil.addMember(l, UnPackLocalPos, "UnPackLocalPos", true);
		LuaUtil.addMember(l, UnpackPosAndForward, "UnpackPosAndForward", true);
		LuaUtil.addMember(l, UnPackForward, "UnPackForward", true);
		LuaUtil.addMember(l, UnPackRight, "UnPackRight", true);
		// The parent property is registered among the methods here rather than with the other
		// Transform properties in reg_Transform.
		addMember(l, "parent", get_parent, set_parent, true);
		LuaUtil.addMember(l, SetChildMaterialParam, "SetChildMaterialParam", true);
		LuaUtil.addMember(l, World2LocalTransform, "World2LocalTransform", true);
	}

	/// <summary>
	/// Registers the standard Transform methods, then the helpers, then the Transform properties.
	/// It runs after reg_GameObject and before reg_RectTranform inside reg.
	/// </summary>
	[daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static void reg_Transform(System.IntPtr l)
	{
		LuaUtil.addMember(l, SetParent, "SetParent", true);
		LuaUtil.addMember(l, Translate, "Translate", true);
		LuaUtil.addMember(l, Rotate, "Rotate", true);
		LuaUtil.addMember(l, RotateAround, "RotateAround", true);
		LuaUtil.addMember(l, LookAt, "LookAt", true);
		LuaUtil.addMember(l, TransformDirection, "TransformDirection", true);
		LuaUtil.addMember(l, InverseTransformDirection, "InverseTransformDirection", true);
		LuaUtil.addMember(l, TransformVector, "TransformVector", true);
		LuaUtil.addMember(l, InverseTransformVector, "InverseTransformVector", true);
		LuaUtil.addMember(l, InverseTransformPoint, "InverseTransformPoint", true);
		LuaUtil.addMember(l, DetachChildren, "DetachChildren", true);
		LuaUtil.addMember(l, SetAsFirstSibling, "SetAsFirstSibling", true);
		LuaUtil.addMember(l, SetAsLastSibling, "SetAsLastSibling", true);
		LuaUtil.addMember(l, SetSiblingIndex, "SetSiblingIndex", true);
		LuaUtil.addMember(l, GetSiblingIndex, "GetSiblingIndex", true);
		LuaUtil.addMember(l, Find, "Find", true);
		LuaUtil.addMember(l, IsChildOf, "IsChildOf", true);
		LuaUtil.addMember(l, FindChild, "FindChild", true);
		LuaUtil.addMember(l, GetChild, "GetChild", true);
		addExtraMembers_Transform(l);
		addMember(l, "position", get_position, set_position, true);
		addMember(l, "localPosition", get_localPosition, set_localPosition, true);
		addMember(l, "eulerAngles", get_eulerAngles, set_eulerAngles, true);
		addMember(l, "localEulerAngles", get_localEulerAngles, set_localEulerAngles, true);
		addMember(l, "right", get_right, set_right, true);
		addMember(l, "up", get_up, set_up, true);
		addMember(l, "forward", get_forward, set_forward, true);
		addMember(l, "rotation", get_rotation, set_rotation, true);
		addMember(l, "localRotation", get_localRotation, set_localRotation, true);
		addMember(l, "localScale", get_localScale, set_localScale, true);
		addMember(l, "childCount", get_childCount, null, true);
		addMember(l, "lossyScale", get_lossyScale, null, true);
		addMember(l, "gameObject", get_gameObject, null, true);
	}
}
