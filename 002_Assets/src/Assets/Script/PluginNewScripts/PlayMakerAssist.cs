using UnityEngine;

// PlayMaker 状态机用到的资源表: key -> 资源路径 (GameObject / 声音), 由 Lua 读写
public class PlayMakerAssist : MonoBehaviour
{
    public string[] gameObjectResourceKeys;
    public string[] gameObjectResourceValues;
    public string[] soundResourceKeys;
    public string[] soundResourceValues;
}
