/*
 * Contract for a UI container that gets child objects or components by path, adds components, and
 * toggles visibility.
 */
using UnityEngine;

namespace Game.UI.UIComponent
{
    public interface IKContainer
    {
        GameObject GetChild(string path);
        T GetChildComponent<T>(string path) where T : Component;
        T AddChildComponent<T>(string path) where T : Component;
        bool Visible { get; set; }
    }
}
