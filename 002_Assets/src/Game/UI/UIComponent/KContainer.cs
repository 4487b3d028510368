/*
 * Looks up child GameObjects and components by a slash-separated path relative to a transform,
 * where an empty path means the root itself. Visibility is exposed as the object's own active
 * flag. The static helpers are shared with the list and list-item subclasses. KUIEvent hands out
 * the listener ids that UI components give to Lua, and flags the UI event type as pending.
 */
using daldarel;
using UnityEngine;

namespace Game.UI.UIComponent
{
    // UI 容器：按路径取子节点与组件，显隐即 GameObject 的激活状态
    public class KContainer : MonoBehaviour, IKContainer
    {
        public GameObject GetChild(string path)
        {
            return FindChild(transform, path);
        }

        public T GetChildComponent<T>(string path) where T : Component
        {
            return FindChildComponent<T>(transform, path);
        }

        public T AddChildComponent<T>(string path) where T : Component
        {
            return AddChildComponent<T>(transform, path);
        }

        /// <summary>
        /// Reads activeSelf, so this stays true while a parent is hidden.
        /// </summary>
        public bool Visible
        {
            get { return gameObject.activeSelf; }
            set { gameObject.SetActive(value); }
        }

        // 路径为空时就是自己
        internal static GameObject FindChild(Transform root, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return root.gameObject;
            }
            // Transform.Find gives null when any path segment is missing, and that becomes a null
            // result here.
            Transform child = root.Find(path);
            return child != null ? child.gameObject : null;
        }

        internal static T FindChildComponent<T>(Transform root, string path) where T : Component
        {
            GameObject child = FindChild(root, path);
            return child != null ? child.GetComponent<T>() : null;
        }

        // 子节点上已有就直接返回，没有才添加
        internal static T AddChildComponent<T>(Transform root, string path) where T : Component
        {
            GameObject child = FindChild(root, path);
            if (child == null)
            {
                return null;
            }
            T component = child.GetComponent<T>();
            // Reusing an existing component keeps repeated calls from stacking duplicates on the
            // same child.
            return component != null ? component : child.AddComponent<T>();
        }
    }

    // UI 组件发给 Lua 的事件 id：Add*Listener 时分配，Lua 通过 EventCenter 轮询 GUIEventForwarder 的队列
    internal static class KUIEvent
    {
        /// <summary>
        /// One counter is shared by every component. Ids start at 1, so 0 in a component's id field
        /// means no listener has been assigned yet.
        /// </summary>
        static int s_LastId;

        internal static int NewId()
        {
            return ++s_LastId;
        }

        internal static void MarkDirty()
        {
            EventCenter.EventDirty |= (uint)EventCenter.daldarelEventType.UI;
        }
    }
}
