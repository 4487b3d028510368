/*
 * Internal contract for UI elements whose state is read and set as a string.
 */
namespace Game.UI.UIComponent
{
    internal interface IStateChangeable
    {
        string State { get; set; }
    }
}
