/*
 * Helpers that detach C# objects from Lua and destroy them. Each destroy path asks the per-state
 * ObjectCache to drop the object's entry, and a positive returned hashcode makes the native side
 * destroy the matching userdata in the table referenced by udCacheRef. DestroyObj picks the
 * wrapper path or the plain Unity object path by runtime type, and only the wrapper path also
 * destroys the wrapped GameObject. RegGlobalFunc exposes three object functions as Lua globals,
 * while BindCustom supplies registration callbacks for more bound types.
 */
using System;
using UnityEngine;
using daldarel;
using UnityEngine.UI;
using LuaString = System.String;

namespace SLua
{
    public static class LuaBindUtils
    {
        public static void DestroyGameObjectWrapper(IntPtr l, GameObjectWrapper gw)
        {
            var objCache = ObjectCache.get(l);
            // The cache entry is dropped before the GameObject is touched, so the Lua-side cleanup
            // below runs even when go is already null.
            int hashcode = objCache.gc(gw);
            GameObject go = gw.go;
            if (go != null)
            {
                var uel = go.GetComponent<UnityEventListener>();
                // A listener with limitRoot set only causes an error to be logged; the object is
                // still destroyed.
                if (uel != null && uel.limitRoot)
                {
                    LuaUtil.LogLuaError(l, "ERROR Destroy " + go.name);
                }
                // Unity's Destroy takes effect at the end of the frame, so detaching first removes
                // the object from its parent's hierarchy right away.
                go.transform.SetParent(null);
                UnityEngine.Object.Destroy(go);
            }
            // Only a positive hashcode leads to native userdata destruction; zero or negative
            // skips it.
            if (hashcode > 0)
            {
                LuaUtil.pluaX_destroyobject(l, hashcode, objCache.udCacheRef);
            }
        }

        /// <summary>
        /// Does the same cache and userdata cleanup as DestroyGameObjectWrapper but leaves the
        /// GameObject alive and returns it, possibly null, to the caller.
        /// </summary>
        public static GameObject ReleaseGameObjectWrapper(IntPtr l, GameObjectWrapper gw)
        {
            var objCache = ObjectCache.get(l);
            int hashcode = objCache.gc(gw);
            GameObject go = gw.go;
            if (hashcode > 0)
            {
                LuaUtil.pluaX_destroyobject(l, hashcode, objCache.udCacheRef);
            }
            return go;
        }

        public static void DestroyUnityObject(IntPtr l, UnityEngine.Object o)
        {
            // This comparison uses Unity's overloaded inequality, so objects that are already
            // destroyed are skipped as well as null ones.
            if (o != null)
            {
                var objCache = ObjectCache.get(l);
                // Only the Lua-side references are cleared here; the Unity object itself is not
                // destroyed.
                int hashcode = objCache.gc(o);
                if (hashcode > 0)
                {
                    LuaUtil.pluaX_destroyobject(l, hashcode, objCache.udCacheRef);
                }
            }
        }

        public static void DestroyObj(IntPtr l, object o)
        {
            GameObjectWrapper gw = o as GameObjectWrapper;
            // The wrapper is checked first, and the return stops it from also going down the plain
            // object path.
            if (gw != null)
            {
                DestroyGameObjectWrapper(l, gw);
                return;
            }

            UnityEngine.Object uo = o as UnityEngine.Object;
            // The implicit bool conversion is false for null and for destroyed Unity objects;
            // values of any other type are ignored.
            if (uo)
            {
                DestroyUnityObject(l, uo);
            }
        }

        public static void RegGlobalFunc(IntPtr l)
        {
            // Each push is followed by lua_setglobal, which pops the pushed function and stores it
            // under the given global name, so the pairs must stay in this order.
            LuaObject.pushValue(l, new LuaCSFunction(Lua_UnityEngine_Object.IsAlive));
            LuaDLL.lua_setglobal(l, "IsAlive");
            LuaObject.pushValue(l, new LuaCSFunction(Lua_UnityEngine_Object.Instantiate_s));
            LuaDLL.lua_setglobal(l, "Instantiate");
            LuaObject.pushValue(l, new LuaCSFunction(Lua_UnityEngine_Object.Destroy_s));
            LuaDLL.lua_setglobal(l, "Destroy");
        }
    }//class

    [LuaBinderAttribute(3)]
	public class BindCustom
    {
        /// <summary>
        /// Builds a new array on every call; each entry is a type's reg method that takes the Lua
        /// state pointer, and the caller is expected to invoke each one with that state.
        /// </summary>
        static public System.Action<IntPtr>[] GetBindList()
        {
            System.Action<IntPtr>[] actionList = new System.Action<IntPtr>[] {
                Lua_System_Collections_Generic_List_1_int.reg,
                Lua_System_String.reg,
                Lua_ABDownloadManager.reg,
                Lua_BlendLightmap.reg,
                Lua_CameraOverdraw.reg,
                Lua_CameraPlugin.reg,
                Lua_ChatBtnPos.reg,
                Lua_CheckResAB.reg,
                Lua_DaldarelGlobal.reg,
                Lua_Game_UI_ImageWrapper.reg,
                Lua_Game_UI_TextWrapper.reg,
                Lua_Game_UI_UIComponent_KButton.reg,
                Lua_Game_UI_UIComponent_KList.reg,
                Lua_Game_UI_UIComponent_KListItemBase.reg,
                Lua_Game_UI_UIComponent_KParticle.reg,
                Lua_Game_UI_UIComponent_KProgressBar.reg,
                Lua_Gesture.reg,
                Lua_HutongGames_PlayMaker_Fsm.reg,
                Lua_HutongGames_PlayMaker_FsmVariables.reg,
                Lua_PlayMakerAssist.reg,
                Lua_PlayMakerFSM.reg,
                Lua_PlayMakerGUI.reg,
                Lua_UnityEngine_ClusterDisplay.reg,
                Lua_UnityEngine_OverlapSphereCommand.reg,
                Lua_UnityEngine_Tilemaps_TileBase.reg,
                Lua_UnityEngine_Tilemaps_Tile.reg,
                Lua_UnityEngine_Tilemaps_TileAnimationData.reg,
                Lua_UnityEngine_Tilemaps_TileAnimationFlags.reg,
                Lua_UnityEngine_Tilemaps_Tile_ColliderType.reg,
                Lua_UnityEngine_Tilemaps_Tilemap.reg,
                Lua_UnityEngine_Tilemaps_TilemapCollider2D.reg,
                Lua_UnityEngine_Tilemaps_TilemapRenderer.reg,
                Lua_UnityEngine_Tilemaps_TilemapRenderer_DetectChunkCullingBounds.reg,
                Lua_UnityEngine_Tilemaps_TilemapRenderer_Mode.reg,
                Lua_UnityEngine_Tilemaps_TilemapRenderer_SortOrder.reg,
                Lua_UnityEngine_Tilemaps_Tilemap_Orientation.reg,
                Lua_Vendor_IVendor.reg,
                Lua_daldarel_A2BaTiEffect.reg,
                Lua_daldarel_A2HitEffect.reg,
                Lua_daldarel_A2MaterialEffectMgr.reg,
                Lua_daldarel_AnimEventReceiver.reg,
                Lua_daldarel_AudioListenerCtrl.reg,
                Lua_daldarel_Billboard.reg,
                Lua_daldarel_CameraCaptureCtrl.reg,
                Lua_daldarel_CommonHelper.reg,
                Lua_daldarel_ConsoleSvr.reg,
                Lua_daldarel_DestructableGroup.reg,
                Lua_daldarel_EffectProxy.reg,
                Lua_daldarel_InputMgr.reg,
                Lua_daldarel_LightmapUtils.reg,
                Lua_daldarel_Misc_FollowSth.reg,
                Lua_daldarel_ResolutionMgr.reg,
                Lua_daldarel_Sample.reg,
                Lua_daldarel_Service_Log.reg,
                Lua_daldarel_SpineUtils.reg,
                Lua_daldarel_Stats.reg,
                Lua_daldarel_UIFollowMgr.reg,
                Lua_daldarel_dlc_V3_DLC.reg,
                Lua_daldarel_dlc_V3_DLC_DLCReadData.reg,
                Lua_daldarel_res_ABConfig.reg,
                Lua_daldarel_res_ResMgr.reg,
                Lua_daldarel_ui_AggregateClk.reg,
                Lua_daldarel_ui_CalTextWidth.reg,
                Lua_daldarel_ui_CollectClk.reg,
                Lua_daldarel_ui_RectTransformHelper.reg,
                Lua_daldarel_ui_SpriteAtlas.reg,
            };
            return actionList;
        }
    }
}
