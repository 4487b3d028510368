/*
 * Holds fixed Japanese UI text for the update and loading screens, keyed by the LangTable enum.
 * The static constructor fills the shared dictionary once, before first use. GetLang returns the
 * entry for a key, or an empty string when the key has none. Several entries are format strings
 * whose {n} placeholders callers fill with string.Format.
 */
using System.Collections.Generic;

public class LangMgr
{
	/// <summary>
	/// The table is public and static, so other code can replace or edit it after construction, and
	/// GetLang reads whatever is there.
	/// </summary>
	public static Dictionary<LangTable, string> lang;

	/// <summary>
	/// Every member currently has an entry. A member added without one makes GetLang return an
	/// empty string.
	/// </summary>
	public enum LangTable
	{
		MsgTitle,
		MsgContent,
		InitDown,
		NoUpdate,		
		Init,
		InitRes,
		CheckVersion,
		CheckUpdate,
		CopyUpdatePkg,
		DownloadNewVersion,
		CheckResUpdate,
		DownloadingScript,
		DownloadingCfg,
		DownloadingSproto,
		DownloadingResPkg,
		EnterGame,
		RestartGame,
		Ok,
		Cancel,
		Failed,
		TryAgain,
		BeginDownload,
		ErrMsg1,
		ErrMsg2,
		ErrMsg3,
		ErrMsg4,
		ErrMsg5,
		ErrMsg6,
		ErrMsg7,
		ErrMsg8,
		ErrMsg9,
		InfoMsg1,
		InfoMsg2,
		InfoMsg3,
		InfoMsg4,
		InfoMsg5,
		ShowMsg1,
		ResCompressMsg1,
		ResCompressMsg2,
		ResCompressMsg3,
		ResCompressMsg4,
		UnpackPatch,
		CollectUpdateProgress,
		CheckBundle,
		DownloadABFailed,
		LoadBundleOrAssetFailed,
		RestartWithFix,
	}

	static LangMgr()
	{
		// Dictionary.Add throws on a duplicate key, so each member may be added only once.
		Dictionary<LangTable,string> lg = new Dictionary<LangTable, string>();
		lg.Add(LangTable.MsgTitle, "お願い：");
		lg.Add(LangTable.MsgContent, "\u3000データの破損を防ぐため電波が良好な通信環境でプレイしてください。");
		// Many progress keys map to separate entries that hold identical text, so editing one does
		// not change the others.
		lg.Add(LangTable.InitDown, "ゲームデータ読み込み中...");
		lg.Add(LangTable.NoUpdate, "ゲームデータ読み込み中...");
		lg.Add(LangTable.Init, "ゲームデータ読み込み中...");
		lg.Add(LangTable.InitRes, "ゲームデータ読み込み中...");
		lg.Add(LangTable.CheckVersion, "ゲームデータ読み込み中...");
		lg.Add(LangTable.CheckUpdate, "ゲームデータ読み込み中...");
		lg.Add(LangTable.CopyUpdatePkg, "ゲームデータ読み込み中...");
		lg.Add(LangTable.DownloadNewVersion, "アプリの最新バージョンがあります。ストアで最新バージョンへ更新してください。");
		lg.Add(LangTable.CheckResUpdate, "ゲームデータ読み込み中...");
		lg.Add(LangTable.DownloadingScript, "ゲームデータ読み込み中...");
		lg.Add(LangTable.DownloadingCfg, "ゲームデータ読み込み中...");
		lg.Add(LangTable.DownloadingSproto, "ゲームデータ読み込み中...");
		lg.Add(LangTable.DownloadingResPkg, "ゲームデータ読み込み中...");
		lg.Add(LangTable.EnterGame, "ゲームデータ読み込み完了...");
		lg.Add(LangTable.RestartGame, "ゲームデータ読み込み中...");
		lg.Add(LangTable.Ok, "確認");
		lg.Add(LangTable.Cancel, "戻る");
		lg.Add(LangTable.Failed, "失敗");
		lg.Add(LangTable.TryAgain, "確認");
		lg.Add(LangTable.BeginDownload, "更新");
		lg.Add(LangTable.ErrMsg1, "データの更新に失敗しました");
		// Takes two arguments, both placed after the ERROR label.
		lg.Add(LangTable.ErrMsg2, "サーバーの接続に失敗しました。通信状況を確認のうえ、再度お試しください\nERROR: {0}失敗 {1}");
		lg.Add(LangTable.ErrMsg3, "データの更新に失敗しました");
		lg.Add(LangTable.ErrMsg4, "アプリの最新バージョンが更新されました。[{0}]\nストアで、最新バージョンへ更新してください。[{1}]");
		lg.Add(LangTable.ErrMsg5, "データの更新に失敗しました。アプリの再起動をお試しください。");
		lg.Add(LangTable.ErrMsg6, "更新エラー");
		lg.Add(LangTable.ErrMsg7, "サーバーの接続に失敗しました。通信状況を確認のうえ、再度お試しください。\nERROR：{0}");
		// Takes four arguments, and {3} follows the url label.
		lg.Add(LangTable.ErrMsg8, "{0}\nERROR:{1}--{2}\nurl:{3}");
		lg.Add(LangTable.ErrMsg9, "サーバーの接続に失敗しました。通信状況を確認のうえ、再度お試しください");
		lg.Add(LangTable.InfoMsg1, "ゲームデータ読み込み中...");
		lg.Add(LangTable.InfoMsg2, "ゲームデータ読み込み中...");
		lg.Add(LangTable.InfoMsg3, "ゲームデータ読み込み中...");
		lg.Add(LangTable.InfoMsg4, "ゲームデータ読み込み中...");
		lg.Add(LangTable.InfoMsg5, "ゲームデータ読み込み中...得");
		lg.Add(LangTable.ShowMsg1, " {0} の更新データがあります。\n");
		lg.Add(LangTable.ResCompressMsg1, "設定ファイルを読み込んでいます。");
		// Arguments 3 and 10 give "3/10" at the end of the text.
		lg.Add(LangTable.ResCompressMsg2, "設定ファイルを読み込み中{0}/{1}");
		lg.Add(LangTable.ResCompressMsg3, "データの初回解凍を実行中(データ通信無し):{0}/{1}");
		lg.Add(LangTable.ResCompressMsg4, "解凍完了");
		lg.Add(LangTable.UnpackPatch, "パッケージ解凍中：");
		// Takes three arguments: {0} before the parentheses and {1}/{2} inside them.
		lg.Add(LangTable.CollectUpdateProgress, "データ検査中：{0} ({1}/{2})");
		lg.Add(LangTable.CheckBundle, "リソースチェック中{0}");
		lg.Add(LangTable.DownloadABFailed, "ネットワーク異常、リソースをロードできません、再試行してください");
		lg.Add(LangTable.LoadBundleOrAssetFailed, "リソースが破損していることが検出されました。修復を試みますか？");
		lg.Add(LangTable.RestartWithFix, "修復モードをオンにしますか？");
		lang = lg;
	}

    public static string GetLang(LangTable i)
    {
        // The key is tested, then read, and a missing key falls through to the empty string.
        if (lang.ContainsKey(i)) return lang[i];
        return "";
    }
}
