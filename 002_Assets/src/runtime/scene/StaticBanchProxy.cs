/*
 * Combines the objects in the objs groups into static batches once, in Start, then disables itself
 * and drops its references. When the global dynamic-combiner flag is off, every active object in a
 * group is batched under a new combined_i root. When it is on, objects under one of the named
 * dynamic roots are left to a DymMeshCombiner, unless they lack a MeshFilter or are wider than 18
 * units on x or z, in which case they are batched here and recorded as big objects; that set and
 * the roots are handed to the combiner added to this object.
 */
using System.Collections.Generic;
using UnityEngine;


namespace daldarel.scene
{
    public class StaticBanchProxy : MonoBehaviour
    {
        [SerializeField]
        public OneBanch[] objs;

        /// <summary>
        /// Uses GameObject.Find, which returns only active objects, so roots that are missing or
        /// inactive are left out; the set drops duplicate transforms.
        /// </summary>
        private HashSet<Transform> GetDymRoot()
        {
            var ret = new HashSet<Transform>();
            var names = DaldarelGlobal.DymRootName;
            for (int i = 0; i < names.Count; i++)
            {
                var name = names[i];
                var go = GameObject.Find(name);
                if (go != null)
                {
                    ret.Add(go.transform);
                }
            }
            return ret;
        }

        /// <summary>
        /// Walks from t up through its parents, t included, and returns true as soon as one is in
        /// dymRoot.
        /// </summary>
        private bool IsDymMeshCombiner(HashSet<Transform> dymRoot, Transform t)
        {
            while (t != null)
            {
                if (dymRoot.Contains(t))
                {
                    return true;
                }

                t = t.parent;
            }

            return false;
        }

        /// <summary>
        /// Returns false with no MeshFilter, or when the larger of the renderer bounds' x and z
        /// sizes exceeds 18; for example a 20 by 5 footprint gives 20, so it returns false.
        /// </summary>
        public static bool CheckDymMeshCombinerSize(Transform t)
        {
            var filter = t.GetComponent<MeshFilter>();
            var render = t.GetComponent<MeshRenderer>();

            if (filter == null)
            {
                return false;
            }
            var bounds = render.bounds;
            if (Mathf.Max(bounds.size.x, Mathf.Abs( bounds.size.z)) > 18)
            {
                return false;
            }

            return true;
        }

        void Start()
        {
            if (DaldarelGlobal.useDymMeshCombiner)
            {
                var dymRoot = GetDymRoot();
                var tmp = new List<GameObject>();

                HashSet<Transform> bigObj = new HashSet<Transform>();
                for (int i = 0; i < objs.Length; i++)
                {
                    var buf = objs[i].obj;
                    tmp.Clear();
                    for (int j = 0; j < buf.Length; j++)
                    {
                        // Active objects outside every root are batched here; active ones under a
                        // root are batched only when the size check fails, and the rest, plus
                        // every inactive object, are skipped.
                        if (buf[j].activeInHierarchy && !IsDymMeshCombiner(dymRoot, buf[j].transform))
                        {
                            tmp.Add(buf[j]);
                        }
                        else if (buf[j].activeInHierarchy && !CheckDymMeshCombinerSize(buf[j].transform))
                        {
                            tmp.Add(buf[j]);
                            bigObj.Add(buf[j].transform);
                        }
                    }

                    if (tmp.Count > 0)
                    {
                        var go = new GameObject("combined_" + i.ToString());
                        StaticBatchingUtility.Combine(tmp.ToArray(), go);
                    }
                }
                // The combiner is added only when at least one root was found; otherwise the big
                // objects stay in their static batches.
                if (dymRoot.Count > 0)
                {
                    var arr = new Transform[dymRoot.Count];
                    dymRoot.CopyTo(arr);
                    var dym = gameObject.AddComponent<DymMeshCombiner>();
                    dym.hideOutOfView = DaldarelGlobal.DymHideOutOfView;
                    dym.bAutoBindToCharactorControl = true;
                    dym.rootList = arr;
                    dym.bigObj = bigObj;
                }
            }
            else
            {
                List<GameObject> active = new List<GameObject>();
                for (int i = 0; i < objs.Length; i++)
                {
                    var buf = objs[i].obj;
                    active.Clear();
                    for (int j = 0; j < buf.Length; j++)
                    {
                        if (buf[j].activeInHierarchy)
                        {
                            active.Add(buf[j]);
                        }
                    }
                    if (active.Count > 0)
                    {
                        var go = new GameObject("combined_" + i.ToString());
                        StaticBatchingUtility.Combine(active.ToArray(), go);
                    }
                }
            }
            // Clearing objs after batching releases the group references, and disabling the
            // component keeps this from running again.
            enabled = false;
            objs = null;
        }
    }
}
