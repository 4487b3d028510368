/*
 * Layout enums: stacking direction plus horizontal and vertical alignment options, each numbered
 * from zero.
 */
namespace Game.UI.UIComponent
{
    public enum LayOutHorizontalType
    {
        Left = 0,
        Center = 1,
        Right = 2,
    }

    public enum LayOutType
    {
        Vertical = 0,
        Horizontal = 1,
    }

    public enum LayOutVerticalType
    {
        Top = 0,
        Middle = 1,
        Bottom = 2,
    }
}
