/*
 * Wires a button that asks for confirmation. On OK it puts CheckResAB into fix mode, resets its
 * state to InitChecker and stops its coroutines, so the resource check starts over with fixing on;
 * Cancel only closes the box.
 */
using UnityEngine;
using daldarel;

namespace daldarel
{
public class FixRestart : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		GetComponent<UnityEngine.UI.Button>().onClick.AddListener(()=>{
			Service.Log.UnityLine("FixRestart Clicked!");
			LoadingProgress.Progress.ShowMsg(LangMgr.GetLang(LangMgr.LangTable.RestartWithFix),()=>{
				CheckResAB.FixMode = true;
				CheckResAB.curState =  CheckResAB.State.InitChecker;
				CheckResAB.StopAllCoroutines();
				LoadingProgress.Progress.CloseMsgBox();
				Service.Log.UnityLine("FixRestart restart with fixed!");
			},LangMgr.GetLang(LangMgr.LangTable.Ok),()=>{
				LoadingProgress.Progress.CloseMsgBox();
			},LangMgr.GetLang(LangMgr.LangTable.Cancel));
		});
	}
}
}
