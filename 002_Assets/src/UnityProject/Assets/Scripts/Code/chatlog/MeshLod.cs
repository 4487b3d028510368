/*
 * Picks a level of detail by swapping the mesh, bones and materials on renderers. MeshLod applies
 * the same index to every MeshLodObj at Start and on each ApplyLod call. Each MeshLodObj looks up
 * a MeshLodInfo by that index. It writes that info to its MeshFilter and MeshRenderer, or to its
 * SkinnedMeshRenderer when there is no MeshFilter.
 */
using UnityEngine;

[System.Serializable]
public class MeshLodInfo
{
    public Mesh mesh;
    
    public Transform[] bones;

    public Material[] materials;
}

[System.Serializable]
public class MeshLodObj
{
    public MeshFilter meshFilter;
    public MeshRenderer meshRenderer;

    public SkinnedMeshRenderer skinnedMeshRenderer;

    public MeshLodInfo[] meshes;

    public int MeshLength
    {
        get { return meshes.Length; }
    }

    public void Apply(int index)
    {
        if (meshes.Length == 0)
            return;

        // Only the upper end is clamped, so index 5 with 3 entries uses meshes[2].
        if (index >= meshes.Length)
        {
            index = meshes.Length - 1;
        }

        var lv = meshes[index];

        if (lv == null)
            return;

        if (meshFilter != null)
        {
            meshFilter.sharedMesh = lv.mesh;

            if (meshRenderer != null)
            {
                // Missing or empty materials leave the renderer's current materials unchanged.
                if (lv.materials != null && lv.materials.Length > 0)
                    meshRenderer.sharedMaterials = lv.materials;
            }
        }
        else if (skinnedMeshRenderer != null)
        {
            skinnedMeshRenderer.sharedMesh = lv.mesh;
            // A skinned mesh needs bones that match its own skin, so they are swapped together
            // with the mesh.
            skinnedMeshRenderer.bones = lv.bones;

            if (lv.materials != null && lv.materials.Length > 0)
                skinnedMeshRenderer.sharedMaterials = lv.materials;
        }
    }
}


public class MeshLod : MonoBehaviour
{
    public MeshLodObj[] objs;
    public int lod = 0;

    void Start()
    {
        ApplyLod(lod);
    }

    public void ApplyLod(int l)
    {
        if (objs == null)
            return;

        int i = 0;
        for (i = 0; i < objs.Length; ++i)
        {
            objs[i].Apply(l);
        }

        // The stored lod records the requested value, not the clamped index each object used.
        lod = l;
    }
}
