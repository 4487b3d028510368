/*
 * Serializable holder for an array of GameObjects, with no logic.
 */
using System;
using UnityEngine;

namespace daldarel.scene
{
    // 一组一起做静态合批的物体 (StaticBanchProxy)
    [Serializable]
    public class OneBanch
    {
        public GameObject[] obj;
    }
}
