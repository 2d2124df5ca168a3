/*
 * Loads the language table and tutorial dialogue once, on the first inst() call, from lang.json in
 * the platform's asset folder, and then answers lookups from two in-memory dictionaries. Get
 * returns text by sheet and id, formatted with any arguments, and falls back to an empty string
 * with a warning. GetGuideSayData returns one dialogue row and throws when the id is absent.
 */
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;
using com.rg.RgOne;

/// <summary>
/// 语言表与新手引导对白，首次调用 inst() 时从本地 lang.json 同步读取。
/// lang.json: "text" = { 表号: { 编号: 文字 } }，文字中的 {0}… 由 Get 的参数填入；
/// "guide" = [ [编号, leftId, rightId, sayStr, soundName, whoSay, leftFaceId, rightFaceId, isLeftTween, isRightTween] ]，布尔列写 0/1
/// </summary>
public class Lang
{
	private static Lang mInst;
	private Dictionary<int, Dictionary<int, string>> mTextDic = new Dictionary<int, Dictionary<int, string>>();
	private Dictionary<int, GuideSayData> mGuideSayDic = new Dictionary<int, GuideSayData>();

	public static Lang inst()
	{
		if (mInst == null)
		{
			mInst = new Lang();
			// Example: on Android this reads Application.dataPath +
			// "/RgRes/AssetBundle/android/lang.json", synchronously, before inst() returns.
			mInst.Load(Cf.APP_DATAPath + "/RgRes/AssetBundle/" + Cf.GetPlatFlag() + "/lang.json");
		}
		return mInst;
	}

	private void Load(string _path)
	{
		JsonData tRoot = JsonMapper.ToObject(File.ReadAllText(_path));
		foreach (string tSheet in tRoot["text"].Keys)
		{
			Dictionary<int, string> tDic = new Dictionary<int, string>();
			JsonData tItems = tRoot["text"][tSheet];
			foreach (string tId in tItems.Keys)
			{
				// Keys go through int.Parse, so a non-numeric sheet or id key throws.
				tDic[int.Parse(tId)] = (string)tItems[tId];
			}
			mTextDic[int.Parse(tSheet)] = tDic;
		}
		JsonData tGuide = tRoot["guide"];
		for (int i = 0; i < tGuide.Count; i++)
		{
			JsonData tRow = tGuide[i];
			GuideSayData tData = new GuideSayData();
			tData.leftId = (int)tRow[1];
			tData.rightId = (int)tRow[2];
			tData.sayStr = (string)tRow[3];
			tData.soundName = (string)tRow[4];
			// Flag columns are numbers: 0 means false and any other value means true.
			tData.whoSay = (int)tRow[5] != 0;
			tData.leftFaceId = (int)tRow[6];
			tData.rightFaceId = (int)tRow[7];
			tData.isLeftTween = (int)tRow[8] != 0;
			tData.isRightTween = (int)tRow[9] != 0;
			// Column 0 is the key, so a later row with the same id replaces an earlier one.
			mGuideSayDic[(int)tRow[0]] = tData;
		}
	}

	/// <summary>
	/// 取文字；有参数时按 string.Format 填入。表中没有时记录警告并返回空串
	/// </summary>
	public string Get(int _sheet, int _id, params object[] _args)
	{
		Dictionary<int, string> tDic;
		string tStr;
		if (!mTextDic.TryGetValue(_sheet, out tDic) || !tDic.TryGetValue(_id, out tStr))
		{
			Debug.LogWarning("Lang: no text for " + _sheet + "," + _id);
			return string.Empty;
		}
		// Without arguments the text comes back untouched, so literal braces only matter when
		// arguments are given. Example: text "Lv {0}" with Get(s, i, 5) gives "Lv 5".
		if (_args == null || _args.Length == 0)
		{
			return tStr;
		}
		return string.Format(tStr, _args);
	}

	/// <summary>
	/// 取引导对白；没有该编号时抛出异常
	/// </summary>
	public GuideSayData GetGuideSayData(int _id)
	{
		GuideSayData tData;
		if (!mGuideSayDic.TryGetValue(_id, out tData))
		{
			throw new KeyNotFoundException("Lang: no guide say data " + _id);
		}
		return tData;
	}
}

//语言表表号
public static class ELang
{
	public const int ELang_Common = 2;
}

public static class LangType
{
	public const int _tip = 3;
}
