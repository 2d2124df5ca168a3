using System.IO;
using LitJson;
using com.rg.RgOne;

/// <summary>
/// 资源: 静态数据表 (DB, 资源地址下的 db.json: 每个表名对应一个行数组) 的下载、解析与装载
/// </summary>
public class RgAsset
{
	private const string DB_FILE = "db.json";
	public static RgAsset instance = new RgAsset();
	/// <summary> LoadDB 完成时置 true, UAccount 读到后复位 </summary>
	public static bool dbLoadComplete;
	/// <summary> 进入主页后 UAccount 置 true </summary>
	public static bool dbLoadOver;
	/// <summary> UAccount 复位的装载进度 (没有读取者) </summary>
	public static int dbCurrent;
	public static int dbTotal;

	private static string mDbText;
	private static JsonData mDb;

	/// <summary> 登录后检查资源更新: 从资源地址下载最新的 DB, 完成后回调 </summary>
	public void CheckAppUpdate(MDele.MCallback _done)
	{
		EWWW.Create(RgOne.instance.gameObject, (TheSDK.ServerSetting != null ? TheSDK.LocalResUrl() : TheSDK.instance.getBaseResUrl()) + DB_FILE, delegate(bool _ok, string _text)
		{
			if (!_ok)
			{
				UWinTool.ShowTextPrompt(UI.instance.uMain, _text);
				return;
			}
			mDbText = _text;
			mDb = null;
			if (_done != null)
			{
				_done();
			}
		});
	}

	/// <summary> 主页数据到达后: 进度显示在 uAsset, 然后交给 UAccount.ProcessData </summary>
	public void InitMainAsset()
	{
		UMain tMain = UI.instance.uMain;
		tMain.uAsset.UpdateProgress(100f);
		tMain.uAccount.ProcessData();
	}

	/// <summary>
	/// 装载全部静态表 (RgDataGet.InitHomeData 调用, 不碰引擎对象, 可在线程中执行), 完成后 dbLoadComplete = true
	/// </summary>
	public static void LoadDB()
	{
		RDItem.Load();
		RDSkill.Load();
		RDUnit.Load();
		RDUnitDesc.Load();
		RDRune.Load();
		RDBuild.Load();
		RDMap.Load();
		RDScene.Load();
		RDPVPWeeklyAward.Load();
		RDVIP.Load();
		RDGachaHelp.InitAll();
		RDGFHelp.InitAll();
		RDGhostHelp.InitAll();
		RDUseRule.InitAll();
		dbLoadComplete = true;
	}

	/// <summary> DB 中的一个表 (行数组), 没有时为 null </summary>
	internal static JsonData Table(string _name)
	{
		JsonData tDb = GetDB();
		return tDb.ContainsKey(_name) ? tDb[_name] : null;
	}

	/// <summary> 解析后的 DB; 尚未下载时读安装包内的副本 </summary>
	private static JsonData GetDB()
	{
		if (mDb == null)
		{
			if (mDbText == null)
			{
				mDbText = File.ReadAllText(Cf.APP_DATAPath + "/RgRes/AssetBundle/" + Cf.GetPlatFlag() + "/" + DB_FILE);
			}
			mDb = JsonMapper.ToObject(mDbText);
		}
		return mDb;
	}
}
