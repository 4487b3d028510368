/*
 * Kinds of hit area shape: rectangle, circle or sector, numbered from zero.
 */
namespace ActEditorData
{
    public enum HitScopeType
    {
        Rect = 0,
        Circle = 1,
        Sector = 2,
    }
}
