/*
 * Keeps one static Instance for each derived type T. Each Awake overwrites it with the newest
 * component and logs a warning if a different one was already set. OnDestroy clears Instance only
 * when the destroyed component is the current one.
 */
using UnityEngine;

namespace Misc
{
    // 场景中唯一的组件: Awake 时记录为 Instance, 销毁时清除
    public class SingletonComponent<T> : MonoBehaviour where T : SingletonComponent<T>
    {
        public static T Instance { get; private set; }

        protected virtual void Awake()
        {
            if (Instance != null && Instance != this)
            {
                Debug.LogWarning(string.Format("SingletonComponent<{0}>: replace instance on {1} with {2}", typeof(T).Name, Instance.name, name));
            }
            Instance = (T)this;
        }

        protected virtual void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }
    }
}
