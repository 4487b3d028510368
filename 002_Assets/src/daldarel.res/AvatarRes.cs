/*
 * Holds a mesh, a list of bone names and up to five material slots as a ScriptableObject asset.
 * CollectMaterials reads the filled slots out into a list, AssignMaterials writes an array back
 * into them by index, and Unload releases the asset through Resources.UnloadAsset.
 */
using UnityEngine;
using System.Collections.Generic;

namespace daldarel.res
{
    public class AvatarRes : ScriptableObject, IAsset
    {
        public Mesh SkinnedMesh;
        public string[] Bones;
        public Material Mtl;
        public Material Mtl2;
        public Material Mtl3;		
		public Material Mtl4;
        public Material Mtl5;

        /// <summary>
        /// Appends only non-null slots, in order Mtl to Mtl5, to the caller's list without clearing
        /// it. For example, with Mtl and Mtl3 set it adds two entries. A null res throws because it
        /// is dereferenced without a check.
        /// </summary>
        public static void CollectMaterials(List<Material> list, AvatarRes res)
        {
            if(res.Mtl != null)
            {
                list.Add(res.Mtl);
            }
            if (res.Mtl2 != null)
            {
                list.Add(res.Mtl2);
            }
            if (res.Mtl3 != null)
            {
                list.Add(res.Mtl3);
            }
            if (res.Mtl4 != null)
            {
                list.Add(res.Mtl4);
            }
            if (res.Mtl5 != null)
            {
                list.Add(res.Mtl5);
            }
        }

        /// <summary>
        /// Copies by position: index 0 goes to Mtl through index 4 to Mtl5, and entries past index
        /// 4 are ignored. Slots beyond the array length keep their old values, so a two-element
        /// array only replaces Mtl and Mtl2. Null elements are copied as null.
        /// </summary>
        public static void AssignMaterials(Material[] materials, AvatarRes res)
        {
            if(materials == null)
            {
                return;
            }
            if(res == null)
            {
                return;
            }
            for (int i = 0; i < materials.Length; ++i)
            {
                if (i == 0)
                {
                    res.Mtl = materials[i];
                }
                else if(i == 1)
                {
                    res.Mtl2 = materials[i];
                }
                else if(i == 2)
                {
                    res.Mtl3 = materials[i];
                }
                else if (i == 3)
                {
                    res.Mtl4 = materials[i];
                }
                else if (i == 4)
                {
                    res.Mtl5 = materials[i];
                }
            }
        }

        public void OnLoaded()
        {

        }

        /// <summary>
        /// The base loader calls this for IAsset objects in place of its generic
        /// Resources.UnloadAsset branch.
        /// </summary>
        public void Unload()
        {
            Resources.UnloadAsset(this);
        }

    }
}
