namespace Game.UI.UIComponent
{
    // KList 默认的列表项：显示由 Lua 按 Data 刷新
    public class KListItem : KListItemBase
    {
    }
}
