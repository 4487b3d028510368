/*
 * Canvas raycast filter that also exposes a switch to turn raycasting on or off.
 */
using UnityEngine;

namespace Game.UI.UIComponent
{
    public interface IRaycastable : ICanvasRaycastFilter
    {
        bool Raycast { get; set; }
    }
}
