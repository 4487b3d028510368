/*
 * Swaps materials and drives property blocks for the mesh and skinned renderers under one object.
 * BindRender collects the renderers once. Init then snapshots their materials, shaders and
 * property blocks, and in the isMe case it can put an instanced x-ray material in front of
 * Body/Head materials. Effects either replace renderer material arrays (SetMaterial, SetMatEffect,
 * FadeOut, Death, ApplyUIMask) or, in Update, write the top A2MaterialEffect into property blocks.
 * Reset, ReInit, ClearTmpRes and ClearRes restore the saved arrays and destroy the instances made
 * along the way. BindRender must run before Init, because Init sizes every array from renderers.
 */
using daldarel.res;
using System.Collections.Generic;
using UnityEngine;
using daldarel;

namespace daldarel
{
    public class A2MaterialEffectMgr : MonoBehaviour
    {
        /// <summary>
        /// Stack of pushed effects; Update applies only the last entry, so a newer effect hides
        /// older ones until it is stopped.
        /// </summary>
        private List<A2MaterialEffect> effects = new List<A2MaterialEffect>();
        private Renderer[] renderers;
        private Dictionary<string, int> name2Idx = new Dictionary<string, int>();
        /// <summary>
        /// Current material array per renderer, indexed like renderers; SetMaterial and
        /// SetAllMaterial replace entries with new arrays, while FadeOut, Death and ApplyUIMask
        /// edit the shaders in place.
        /// </summary>
        private Material[][] initMaterial;
        /// <summary>
        /// Shader recorded for each slot of initMaterial, so Reset can undo the shader swaps made
        /// by FadeOut, Death and ApplyUIMask.
        /// </summary>
        private Shader[][] initShaders;
        /// <summary>
        /// Allocated only when Init runs with isMe, and filled only for Body/Head renderers: the
        /// materials and shaders as they were before the x-ray material was put in front.
        /// </summary>
        private Material[][] originMaterials;
        private Shader[][] originShader;
        /// <summary>
        /// blocks is the working copy that Update rewrites each frame; startBlocks holds the
        /// baseline captured at Init plus SetColor/SetFloat overrides, and Reset reapplies it.
        /// </summary>
        private MaterialPropertyBlock[] blocks;
        private MaterialPropertyBlock[] startBlocks;
        /// <summary>
        /// Snapshot of initMaterial taken at the end of Init. ReInit and ClearTmpRes compare
        /// against it by reference to tell instances they created from the originals.
        /// </summary>
        private Material[][] bornMaterial;
        private bool is_init = false;
        private bool isInMaterialEffect = false;
        /// <summary>
        /// Effect material arrays cached per key and then per renderer, so repeated calls with the
        /// same key reuse instances; ClearTmpRes destroys them.
        /// </summary>
        private Dictionary<string, Material[][]> matEffect = new Dictionary<string, Material[][]>();
        private bool in_fade_out = false;
        private float fadeOut = 0;
        private float fadeOutNeedTime = 0;
        /// <summary>
        /// Static, so every manager shares these values and the last isMe Init sets them.
        /// </summary>
        private static string _meShaderSuffix = string.Empty;
        private static string _xRayMtlName = string.Empty;
        /// <summary>
        /// Set when a Body/Head renderer takes the x-ray branch in Init; the effect builders then
        /// keep the leading material slots.
        /// </summary>
        private bool hasxRay = false;
		/// <summary>
		/// True when any Body/Head renderer has more than one material; the x-ray branch is then
		/// skipped for every renderer.
		/// </summary>
		private bool isMultMtl = false;

        /// <summary>
        /// inXRayEffect tells whether the x-ray arrays are on the renderers now; canApplyXRayEffect
        /// tells whether Init prepared them.
        /// </summary>
        private bool inXRayEffect = false;
        private bool canApplyXRayEffect = false;

        public bool IsReady()
        {
            return is_init;
        }

        public void BindRender()
        {
            // Binds only once, so renderers added to the hierarchy later are not picked up.
            if (renderers != null) return;

            MeshRenderer[] meshrenderer = GetComponentsInChildren<MeshRenderer>();
            SkinnedMeshRenderer[] skinnedrenderer = GetComponentsInChildren<SkinnedMeshRenderer>();

            int sum_meshrenderer = (meshrenderer != null ? meshrenderer.Length : 0);
            int sum_skinnedRenderer = (skinnedrenderer != null ? skinnedrenderer.Length : 0);

            renderers = new Renderer[(sum_meshrenderer + sum_skinnedRenderer)];
            for (int i = 0; i < sum_meshrenderer + sum_skinnedRenderer; ++i)
            {
                // Mesh renderers come first, then skinned ones: with 2 mesh and 3 skinned, indices
                // 0–1 are mesh and 2–4 are skinned.
                renderers[i] = i < sum_meshrenderer ? meshrenderer[i] : skinnedrenderer[i - sum_meshrenderer];
            }

            if (renderers == null)
            {
                renderers = new Renderer[0];
            }
        }

		public void Init(bool isMe = false, string meShaderSuffix = "", string xRayMtlName = "")
        {
            // renderers must already be bound. ClearTmpRes runs before the arrays are rebuilt, so
            // effect instances cached from an earlier Init are destroyed while the old snapshots
            // still exist.
            is_init = true;
            ClearTmpRes();
            blocks = new MaterialPropertyBlock[renderers.Length];
            startBlocks = new MaterialPropertyBlock[renderers.Length];

            canApplyXRayEffect = false;
            if (inXRayEffect)
            {
                RestoreXRayEffect();
            }

            initMaterial = new Material[renderers.Length][];
            initShaders = new Shader[renderers.Length][];
            bornMaterial = new Material[renderers.Length][];
			isMultMtl = false;

            hasxRay = false;
            if (isMe)
            {
                originMaterials = new Material[renderers.Length][];
                originShader = new Shader[renderers.Length][];

                _meShaderSuffix = meShaderSuffix;
                _xRayMtlName = xRayMtlName;

                // First pass only looks for a Body/Head renderer with several materials and stops
                // at the first one.
                for (int x = 0; x < renderers.Length; ++x)
                {
                    Renderer r = renderers[x];

                    if (r.name.Contains("Body") || r.name.Contains("Head"))
                    {
                        Material[] mts = renderers[x].materials;
                        if (mts != null && mts.Length > 1)
                        {
                            isMultMtl = true;
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < renderers.Length; ++i )    //遍历当前对象下所有使用到的材质
            {
                Renderer r = renderers[i];
                blocks[i] = new MaterialPropertyBlock();
                startBlocks[i] = new MaterialPropertyBlock();
                // Both blocks start from whatever block the renderer already carries.
                renderers[i].GetPropertyBlock(startBlocks[i]);
                renderers[i].GetPropertyBlock(blocks[i]);

                // In Unity, reading Renderer.materials returns per-renderer instances, so later
                // shader edits on these do not touch shared assets.
                initMaterial[i] = renderers[i].materials;

                if (isMe)
                {
                    if (r.name.Contains("Body") || r.name.Contains("Head"))
                    {
						if (!isMultMtl) //有多个合并材质的肯定有问题 看是否能找到相关的数据 // 处理一下 加上这个 isMultMtl
						{
                            hasxRay = true;
							{
								Material[] materials = initMaterial[i];

								// 默认xRayMtl是透视主角身上的只有一个材质球的那个透明材质球
								Material xRayMtl = ResMgr.GetMaterial(xRayMtlName);

								// 先保存一下原始材质
								originMaterials[i] = initMaterial[i];

								// 保存更新之前Shader
								originShader[i] = new Shader[initMaterial[i].Length];
								for (int j = 0; j < initMaterial[i].Length; j++)
								{
									originShader[i][j] = initMaterial[i][j].shader;
								}

								// Prepends only when slot 0 does not already use the x-ray shader;
								// a renderer with [m0, m1] becomes [x-ray instance, m0, m1].
								if (materials[0].shader.name != xRayMtl.shader.name)
								{
									Material[] newMtls = new Material[initMaterial[i].Length + 1];
									newMtls[0] = ResMgr.InstanceObject<Material>(xRayMtl);
									newMtls[0].renderQueue = xRayMtl.shader.renderQueue;
									for (int j = 0; j < initMaterial[i].Length; j++)
									{
										Material mtl = initMaterial[i][j];
										
										// 处理特殊个性化的metal材质
										// 如果能找到的话，这里就直接替换成对应的shader
										string shaderPath = mtl.shader.name;
										// A shader named A with suffix S is looked up as AS, and
										// the shader is swapped only if ShaderMgr finds that name;
										// names that already end in S are left as they are.
										if (!shaderPath.EndsWith(meShaderSuffix))
										{
										    shaderPath += meShaderSuffix;
										    if (ShaderMgr.Find(shaderPath))
										    {
										        mtl.shader = ShaderMgr.Find(shaderPath);
										    }
										}
										
										newMtls[j + 1] = mtl;
										// Each material's render queue is reset to its shader's
										// default.
										mtl.renderQueue = mtl.shader.renderQueue;
									}
									initMaterial[i] = newMtls;
									renderers[i].materials = newMtls;
								}

								inXRayEffect = true;
								canApplyXRayEffect = true;
							}
                        }
                    }
                }
                
                // bornMaterial shares the same array reference as initMaterial; later methods
                // assign new arrays, so a reference mismatch marks a changed renderer.
                bornMaterial[i] = initMaterial[i];

                initShaders[i] = new Shader[initMaterial[i].Length];
                for (int j = 0; j < initMaterial[i].Length; ++j)
                    initShaders[i][j] = initMaterial[i][j].shader;

                // Keyed by GameObject name; if two renderers share a name, the later index
                // overwrites the earlier one.
                name2Idx[renderers[i].gameObject.name] = i;
            }
        }
        void Update()
        {
            if (in_fade_out)
            {
                fadeOut += Time.deltaTime;
            }

            // Linear fade from 1 down to 0: with fadeOutNeedTime 2 and fadeOut 0.5, alpha is 1 -
            // 0.25 = 0.75; Max keeps it from going below 0.
            float alpha = Mathf.Max(0, 1 - fadeOut / fadeOutNeedTime);

            if (effects.Count > 0)
            {
                // Only the top effect runs; it reads the startBlocks baseline and writes into
                // blocks, and the fade alpha is layered on top.
                A2MaterialEffect effect = effects[effects.Count - 1];

                for (int i = 0; i < blocks.Length; ++i)
                {
                    // Unity's null check skips renderers that have been destroyed.
                    if (renderers[i])
                    {
                        effect.SetProperty(startBlocks[i], blocks[i]);
                        if (in_fade_out)
                        {
                            blocks[i].SetFloat("_Alpha", alpha);
                        }
                        renderers[i].SetPropertyBlock(blocks[i]);
                    }
                }
            }
            else if (in_fade_out)
            {
                for (int i = 0; i < blocks.Length; ++i)
                {
                    if (renderers[i])
                    {
                        blocks[i].SetFloat("_Alpha", alpha);
                        renderers[i].SetPropertyBlock(blocks[i]);
                    }
                }
            }

            // The fade stops advancing once the elapsed time reaches the target; the last alpha
            // written stays in the blocks.
            if (in_fade_out && fadeOut >= fadeOutNeedTime)
            {
                in_fade_out = false;
            }
        }
        public void Reset()
        {
            // Does nothing before Init, or after ClearRes has nulled bornMaterial.
            if (bornMaterial == null)
                return;

            for (int i = 0; i < renderers.Length; ++i)
            {
                if (renderers[i])
                {
                    // Turns back on renderers that SetMatEffect or Death hid.
                    renderers[i].enabled = true;

                    // If x-ray was prepared but is currently off, the pre-x-ray materials and
                    // shaders are restored; otherwise initMaterial and the shaders recorded in
                    // initShaders are.
                    if (canApplyXRayEffect && !inXRayEffect)
                    {
                        // 如果曾经替换为x光透明度，则需要把shader和yuan材质球都还原成原始材质
                        if (originMaterials[i] != null)
                        {
                            for (int j = 0; j < originMaterials[i].Length; ++j)
                            {
                                if (originMaterials[i][j] != null)
                                {
                                    originMaterials[i][j].shader = originShader[i][j];
                                }
                            }

                            // Reapplying startBlocks drops whatever Update or Death wrote into the
                            // working blocks.
                            renderers[i].SetPropertyBlock(startBlocks[i]);
                            renderers[i].materials = originMaterials[i];
                        }
                    }
                    else
                    {
                        for (int j = 0; j < initMaterial[i].Length; ++j)
                        {
                            if (initMaterial[i][j] != null)
                            {
                                initMaterial[i][j].shader = initShaders[i][j];
                            }
                        }

                        renderers[i].SetPropertyBlock(startBlocks[i]);
                        renderers[i].materials = initMaterial[i];
                    }
                }
            }
            // The effects stack is left alone and no instances are destroyed here.
            in_fade_out = false;
            isInMaterialEffect = false;
        }

        public void ReInit()
        {
            if (bornMaterial == null) return;
            for (int i = 0; i < renderers.Length; ++i)
            {
                // A renderer counts as changed only if SetMaterial or SetAllMaterial gave it a new
                // array.
                if (initMaterial[i] != bornMaterial[i])
                {
                    renderers[i].materials = bornMaterial[i];
                    for (int j = 0; j < initMaterial[i].Length; ++j)
                    {
                        // Slots not shared with the born array are instances made here, so they
                        // are destroyed; their recorded shader is set back to the born material's
                        // shader.
                        if (initMaterial[i][j] != bornMaterial[i][j])
                        {
                            initShaders[i][j] = bornMaterial[i][j].shader;
                            Destroy(initMaterial[i][j]);
                        }
                    }

                    initMaterial[i] = bornMaterial[i];
                }
            }
            isInMaterialEffect = false;
        }

		public void SetColor(string name, uint c)
		{
			// LuaUtils.UintToColor turns the packed value into a Color.
			Color color = LuaUtils.UintToColor(c);

			// After Init, the value goes into both baselines so that Update and Reset keep it;
			// startBlocks is pushed at once.
			if (startBlocks != null)
			{
				for (int i = 0; i < startBlocks.Length; ++i)
				{
					startBlocks [i].SetColor (name, color);
					blocks [i].SetColor (name, color);
					renderers [i].SetPropertyBlock (startBlocks [i]);
				}
            }
            else
            {
				//A2 新的角色系统
				for (int i = 1; i < renderers.Length; ++i) {
					//跳过facemask
					MaterialPropertyBlock block = new MaterialPropertyBlock ();
					// The renderer's current block is read first so properties already set on it
					// survive.
					renderers [i].GetPropertyBlock (block);
					block.SetColor (name, color);
					renderers [i].SetPropertyBlock (block);
				}
            }
		}

        public void SetFloat(string name, float a)
        {
            // Same split as SetColor: after Init both baselines are updated, before Init each
            // renderer's block from index 1 on is edited in place.
            if (startBlocks != null)
            {
                for (int i = 0; i < startBlocks.Length; ++i)
                {
                    startBlocks[i].SetFloat(name, a);
                    blocks[i].SetFloat(name, a);
                    renderers[i].SetPropertyBlock(startBlocks[i]);
                }
            }
            else
            {
                //A2 新的角色系统
				for (int i = 1; i < renderers.Length; ++i) {
					//跳过facemask
					MaterialPropertyBlock block = new MaterialPropertyBlock ();
					renderers [i].GetPropertyBlock (block);
					block.SetFloat (name, a);
					renderers [i].SetPropertyBlock (block);
				}
            }
        }

        public void SetMaterial(string path, string materialPath)
        {
            // path is a renderer GameObject name as registered in name2Idx by Init.
            if(!name2Idx.ContainsKey(path))
            {
                Service.Log.UnityWarning("HAHAHhHhHhH注意了！！！！Error path -----------------" + path);
                return;
            }
            int idx = name2Idx[path];
            Material mtl = ResMgr.GetMaterial(materialPath);
            if(mtl == null)
            {
                Service.Log.UnityWarning("HAHAHhHhHhH注意了！！！！Error materialPath -----------------" + materialPath);
                return;
            }

            Material newMtl = ResMgr.InstanceObject<Material>(mtl);
            // The slot count stays the same; all slots but the last are refilled from bornMaterial
            // and the last gets a fresh instance, so [b0, b1, b2] becomes [b0, b1, new].
            int len = initMaterial[idx].Length;
            initMaterial[idx] = new Material[len];

            for (int i = 0; i < len - 1; ++i) initMaterial[idx][i] = bornMaterial[idx][i];
            initMaterial[idx][len - 1] = newMtl;

            renderers[idx].materials = initMaterial[idx];
            // The new shader is recorded so Reset keeps it and does not revert it.
            initShaders[idx][len - 1] = initMaterial[idx][len - 1].shader;
        }
        public void SetAllMaterial(string materialPath)
        {
			Material mtl = ResMgr.GetMaterial(materialPath);
            if (mtl == null)
            {
                Service.Log.UnityWarning("HAHAHhHhHhH注意了！！！！Error materialPath -----------------" + materialPath);
                return;
            }

            for (int i = 0; i < renderers.Length; ++i)
            {
                // Same last-slot replacement as SetMaterial, with a separate instance for each
                // renderer.
                Material newMtl = ResMgr.InstanceObject<Material>(mtl);
                int len = initMaterial[i].Length;
                initMaterial[i] = new Material[len];

                for (int j = 0; j < len - 1; ++j) initMaterial[i][j] = bornMaterial[i][j];
                initMaterial[i][len - 1] = newMtl;

                renderers[i].materials = initMaterial[i];
                initShaders[i][len - 1] = initMaterial[i][len - 1].shader;
            }
        }

		//获得主纹理
		private Texture GetMainTex(Material m)
		{
			// _MainTex is tried first, then _BassRGB; if neither exists a warning is logged and
			// null is returned.
			if (m.HasProperty("_MainTex")) {
				return m.GetTexture ("_MainTex");
            }
            else if (m.HasProperty("_BassRGB"))
            {
                return m.GetTexture("_BassRGB");
            }
            Service.Log.UnityWarning.Invoke("Material.shader:" + m.shader.name+" could't find MainTex");
			return null;
		}

		public void SetMatEffect(string matName)
		{
            Material mtl = ResMgr.GetMaterial(matName);
            // An unknown material name only logs a warning, and no state changes.
            if (mtl == null) { Service.Log.UnityWarning.Invoke(matName + " Effect error !!!!"); return; }

			isInMaterialEffect = true;

			Material[][] effect;
            // Arrays are built once per key and per renderer; later calls with the same matName
            // reuse them.
            if (!matEffect.TryGetValue(matName, out effect))
            {
                effect = new Material[renderers.Length][];
                matEffect[matName] = effect;
            }

            for (int i = 0; i < renderers.Length; ++i)
            {
				// Renderers tagged Guang, or named starting with guang or "Quad ", are hidden
				// instead of re-materialed; Reset turns them back on.
				if(renderers[i].CompareTag("Guang") || renderers[i].name.StartsWith("guang") || renderers[i].name.StartsWith("Quad "))
                {
                    renderers[i].enabled = false;
                }
                else
                {
                    if (effect[i] == null)
                    {
                        effect[i] = new Material[initMaterial[i].Length];
                        for (int j = 0; j < initMaterial[i].Length; ++j)
                        {
                            // With x-ray, every slot but the last keeps its current material, so
                            // [x-ray, m0, m1] becomes [x-ray, m0, effect]. Without x-ray, every
                            // slot gets its own instance.
                            if (j < initMaterial[i].Length - 1 && hasxRay)
                            {
                                effect[i][j] = initMaterial[i][j];
                            }
                            else
                            {
                                Material m = ResMgr.InstanceObject<Material>(mtl);
                                Texture t = GetMainTex(initMaterial[i][j]);
                                if (t != null)
                                {
                                    // The texture always goes into _MainTex on the effect
                                    // material, even when it came from _BassRGB.
                                    m.SetTexture("_MainTex", t);
                                }
                                effect[i][j] = m;
                            }
                        }
                    }
                    renderers[i].materials = effect[i];
                }
            }
        }

		public void SetMatEffectWithSlot(string MatKey, string slot, string[] MatNames)
		{
            // An unknown slot name is ignored without a warning.
            if (!name2Idx.ContainsKey(slot)) return;

            Material[] mtls = new Material[MatNames.Length];
            for (int i = 0; i < MatNames.Length; ++i)
            {
                mtls[i] = ResMgr.GetMaterial(MatNames[i]);
                // One missing material aborts the call before any state changes.
                if (mtls[i] == null)
                {
                    Service.Log.UnityWarning("HAHAHhHhHhH注意了！！！！Error materialPath -----------------" + MatNames[i]);
                    return;
                }
            }

            isInMaterialEffect = true;

            Material[][] effects;
            if (!matEffect.TryGetValue(MatKey, out effects))
            {
                effects = new Material[renderers.Length][];
                matEffect[MatKey] = effects;
            }

            for (int i = 0; i < renderers.Length; ++i)
            {
                if (effects[i] == null && i == name2Idx[slot])
                {
                    // With x-ray, the current slot 0 is kept and names map to j-1: names [A, B]
                    // give [initMaterial[i][0], A instance, B instance].
                    effects[i] = new Material[hasxRay ? MatNames.Length + 1 : MatNames.Length];

                    for (int j = 0; j < effects[i].Length; ++j)
                    {
                        if (j < 1 && hasxRay)
                        {
                            effects[i][j] = initMaterial[i][j];
                        }
                        else
                        {
                            Material m = ResMgr.InstanceObject<Material>(mtls[hasxRay ? j - 1 : j]);
                            // Every instance takes its texture from the last slot of the
                            // renderer's current array.
                            Texture t = GetMainTex(initMaterial[i][initMaterial[i].Length - 1]); //效果于最后一个材质球
                            if (t != null)
                            {
                                m.SetTexture("_MainTex", t);
                            }
                            effects[i][j] = m;
                        }
                    }

                }
                // Only the named renderer is touched; a cached array for MatKey is reused even if
                // MatNames differ on a later call.
                if (i == name2Idx[slot])
                {
                    renderers[i].materials = effects[i];
                }
            }
        }

        public void SetColorParam(string name, uint c)
        {
            Color color = LuaUtils.UintToColor(c);

            for (int i = 0; i < renderers.Length; ++i)
            {
                // Writes into the material instances rather than into property blocks, so Reset
                // does not undo it.
                for (int j = 0; j < initMaterial[i].Length; ++j)
                {
                    if (initMaterial[i][j] != null)
                    {
                        initMaterial[i][j].SetColor(name, color);
                    }
                }

                renderers[i].materials = initMaterial[i];
            }
        }

        public void FadeOut(float needTime, string shaderPath)
        {
            // The effect stack is cleared so that Update only drives _Alpha during the fade.
            effects.Clear();

			Shader shader = ShaderMgr.Find (shaderPath);

			// If the shader is not found, the method returns before Reset, so nothing changes.
			if (shader == null) {
				Service.Log.UnityError("error fadeout shader path " + shaderPath);
				return;
			}

            // Reset restores materials first; initShaders keeps the originals, so a later Reset
            // undoes the fade shader.
            Reset();

            in_fade_out = true;
            fadeOut = 0;
            fadeOutNeedTime = needTime;

            for (int i = 0; i < renderers.Length; ++i)
            {
                for (int j = 0; j < initMaterial[i].Length; ++j)
                {
                    initMaterial[i][j].shader = shader;
                }

                renderers[i].materials = initMaterial[i];
            }
        }
        public void Death(string shaderPath)
        {
            effects.Clear();

			Shader shader = ShaderMgr.Find(shaderPath);
			if (shader == null)
			{
				Service.Log.UnityError("error death shader path " + shaderPath);
				return;
			}

            Reset();

			for (int i = 0; i < renderers.Length; ++i)
			{
				string rendererName = renderers [i].name;

                if (renderers[i].CompareTag("Guang") || rendererName.StartsWith("guang") || rendererName.StartsWith("Quad "))
                {
                    renderers[i].enabled = false;
                }
                else
                {
                    for (int j = 0; j < initMaterial[i].Length; ++j)
                    {
                        // The texture is read before the shader swap, because the new shader may
                        // not expose _MainTex; it is then written into _BassRGB.
                        Texture t = GetMainTex(initMaterial[i][j]);

                        initMaterial[i][j].shader = shader;

                        if (t != null)
                        {
                            initMaterial[i][j].SetTexture("_BassRGB", t);
                        }
                    }

                    renderers[i].materials = initMaterial[i];
                }
            }

			// The effect stack is cleared and Reset stopped any fade, so Update leaves this 0.5
			// alpha alone; the hidden renderers are skipped.
			for (int i = 0; i < blocks.Length; ++i)
			{
				string rendererName = renderers [i].name;
				
                if (!renderers[i].CompareTag("Guang") && !rendererName.StartsWith("guang") && !rendererName.StartsWith("Quad "))
                {
                    blocks[i].SetFloat("_Alpha", 0.5f);
                    renderers[i].SetPropertyBlock(blocks[i]);
                }
            }
        }

        public void ClearEffect()
        {
            effects.Clear();
        }

        public void StartEffect(A2MaterialEffect effect)
        {
            // Reset runs before the push so the new effect starts from restored materials.
            Reset();
            effects.Add(effect);
        }
        public void StopEffect(A2MaterialEffect effect)
        {
            int idx = effects.IndexOf(effect);
            if (idx >= 0)
            {
                // Removing the top effect resets the renderers; removing a lower one leaves the
                // current look in place.
                if (idx == effects.Count - 1)
                {
                    Reset();
                }
            }
            if (idx >= 0)
            {
                effects.RemoveAt(idx);
            }
        }
        public void OnDestroy()
        {
            // Nothing was snapshotted without Init, so there is nothing to restore.
            if (!is_init)
            {
                return;
            }
            // Order matters: Reset puts initMaterial back, ReInit returns to the born arrays and
            // destroys replaced instances, and ClearRes destroys the cache and the born materials.
            Reset();
            ReInit();
            ClearRes();
        }
        public void ClearRes()
        {
            if (renderers == null) 
                return;
            ClearTmpRes();

            if (bornMaterial == null)
                return;
            // Every born material is a per-renderer instance, including the x-ray one; after
            // bornMaterial is nulled, Reset and ReInit return early.
            for (int i = 0; i < bornMaterial.Length; ++i)
            {
                if ((bornMaterial != null) && (bornMaterial[i] != null))
                {
                    for (int j = 0; j < bornMaterial[i].Length; ++j)
                    {
                        Destroy(bornMaterial[i][j]);
                    }
                }
            }
            bornMaterial = null;
        }
        public void ClearTmpRes()
        {
            if (renderers == null) 
                return;

            // 清理所有的临时材质球
            foreach (Material[][] m in matEffect.Values)
            {
                for (int i = 0; i < renderers.Length; ++i)
                {
                    if (m[i] != null)
                    {
                        for (int j = 0; j < m[i].Length; ++j)
                        {
                            // Slots beyond the born array's length hold instances made for the
                            // effect; other slots are destroyed only if they are shared with
                            // neither the born nor the current array.
                            if (j >= bornMaterial[i].Length)
                            {
                                Destroy(m[i][j]);
                            }
                            else if (m[i][j] != bornMaterial[i][j] && m[i][j] != initMaterial[i][j])
                            {
                                Destroy(m[i][j]);
                            }
                        }
                    }
                }
            }

            // 清空临时材质效果
            matEffect.Clear();

            // 清理其他的材质球
            for (int i = 0; i < renderers.Length; ++i)
            {
                // These guards cover a null initMaterial on the first Init or on a repeated call.
                if (initMaterial != null &&
                    initMaterial.Length > i &&
                    initMaterial[i] != null &&
                    initMaterial[i] != bornMaterial[i])
                {
                    for (int j = 0; j < initMaterial[i].Length; ++j)
                    {
                        if (initMaterial[i][j] != bornMaterial[i][j])
                        {
                            Destroy(initMaterial[i][j]);
                        }
                    }
                }
            }
            // Methods that index initMaterial need another Init after this.
            initMaterial = null;
        }

        public bool IsInMaterialEffect()
        {
            return isInMaterialEffect;
        }

        public void ApplyUIMask()
        {
			// Every current material gets the outline shader; initShaders is left unchanged, so
			// Reset reverts it.
			Shader shader = ResMgr.GetShader("lp/role_outline_ui", "LP/Role/Role_Outline_UI");

            for (int i = 0; i < renderers.Length; ++i)
            {
                for (int j = 0; j < initMaterial[i].Length; ++j)
                {
                    if (initMaterial[i][j] != null)
                    {
                        initMaterial[i][j].shader = shader;
                    }
                }
                renderers[i].materials = initMaterial[i];
            }
        }

        public void ApplyXRayEffect()
        {
            // Does nothing when x-ray is already on or Init never prepared it.
            if (inXRayEffect || !canApplyXRayEffect)
            {
                return;
            }

            ResMgr.GetMaterial(_xRayMtlName);
            for (int i = 0; i < renderers.Length; ++i)
            {
                // initMaterial still holds Init's arrays with the x-ray material in front, unless
                // something replaced them since.
                renderers[i].materials = initMaterial[i];
                inXRayEffect = true;
            }
        }

        public void RestoreXRayEffect()
        {
            if (!canApplyXRayEffect)
            {
                return;
            }

            if (inXRayEffect)
            {

				for (int i = 0; i < renderers.Length; ++i)
                {
					Renderer r = renderers[i];
                    if (r && originShader[i] != null)
                    {
                        Material[] mats = r.materials;
						// Keeps the trailing originShader.Length materials and drops the leading
						// x-ray instance: with 3 current materials and 2 saved shaders, indices 1
						// and 2 are kept. Renderers with no saved shaders are skipped.
						Material[] newMats = new Material[originShader[i].Length];
                        for (int j = 0; j < newMats.Length; ++j)
                        {
                            Material mat = mats[j + mats.Length - newMats.Length]; // 只有Init放进了x光材质球时它才在最前面
                            mat.shader = originShader[i][j];
							newMats[j] = mat;
                        }
						r.materials = newMats;
                    }
                }

                inXRayEffect = false;
            }
        }
    }
}
