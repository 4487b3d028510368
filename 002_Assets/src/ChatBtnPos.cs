using UnityEngine;

// 聊天按钮在主城和战斗界面中的位置（Lua 按场景把 obj 摆到 CityPos 或 BattlePos）
public class ChatBtnPos : MonoBehaviour
{
	public GameObject obj;
	public Vector3 CityPos;
	public Vector3 BattlePos;
}
