/*
 * Copies a server JSON reply into the shared Dt.inst by reflection: each top-level key that names
 * a public instance field of Dt is converted to that field's type and assigned. After conversion,
 * Resolve swaps units, runes, items and levels given by id for the base records from the loaded
 * DB. It then writes the reply's per-instance values onto those records. Because these lookups
 * read DB tables, InitHomeData loads the DB before filling, and the home reply is left for it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using LitJson;
using com.rg.RgOne;

/// <summary>
/// 数据填充: 应答中与 Dt 字段同名的键转成该字段的类型填入 Dt.inst; 单位、御守、物品按 id 补上 DB 中的基础数据
/// </summary>
public class RgDataGet
{
	/// <summary> 主页数据: 装载 DB (RgAsset), 然后填入主页应答 (完成时 RgAsset.dbLoadComplete 为 true) </summary>
	public static void InitHomeData(RgModel _data, bool _inThread, Thread _thread)
	{
		RgAsset.LoadDB();
		// With no reply model, only the DB is loaded.
		if (_data != null)
		{
			Fill(_data.data);
		}
	}

	/// <summary> 引导进度: Dt.inst.dGuide 中已完成的步骤 </summary>
	public static void SetGuideData()
	{
		Cf.SetGuideInfo(Dt.inst.dGuide);
	}

	/// <summary> 应答填入 Dt; "bag" 为背包 (RDBag) </summary>
	public static void Fill(JsonData _data)
	{
		if (_data.ContainsKey("bag"))
		{
			// The bag skips the field mapping: it goes to RDBag.list, with each item merged with
			// its DB record and given the reply's count.
			RDBag.list = JsonMapper.ToObject<List<RDItem>>(_data["bag"].ToJson()).ConvertAll(Item);
		}
		foreach (string tKey in _data.Keys)
		{
			// The key must match a public instance field name exactly; other keys are ignored.
			FieldInfo tField = typeof(Dt).GetField(tKey, BindingFlags.Public | BindingFlags.Instance);
			if (tField != null)
			{
				tField.SetValue(Dt.inst, Resolve(Value(_data[tKey], tField.FieldType)));
			}
		}
	}

	private static object Value(JsonData _v, System.Type _type)
	{
		if (_v == null)
		{
			return null;
		}
		// Dictionary<int,int> is handled here because JSON object keys are strings; e.g. {"3":5}
		// becomes key 3 with value 5.
		if (_v.IsObject && _type == typeof(Dictionary<int, int>))
		{
			Dictionary<int, int> tMap = new Dictionary<int, int>();
			foreach (string tKey in _v.Keys)
			{
				tMap[int.Parse(tKey)] = (int)_v[tKey];
			}
			return tMap;
		}
		if (_v.IsObject || _v.IsArray)
		{
			// Other objects and arrays go through text and LitJson's typed mapper.
			return JsonMapper.ToObject(_v.ToJson(), _type);
		}
		// Scalars are unboxed by their JSON kind, then converted to the field type. A JSON int 2
		// fills a long field as 2L, and an enum field gets the member with that value.
		object tRaw = _v.IsString ? (object)(string)_v : _v.IsBoolean ? (bool)_v : _v.IsDouble ? (double)_v : _v.IsLong ? (long)_v : (object)(int)_v;
		return _type.IsEnum ? System.Enum.ToObject(_type, tRaw) : System.Convert.ChangeType(tRaw, _type);
	}

	/// <summary> 应答中按 id 给出的单位、御守、物品换成 DB 数据加上应答的实例值 </summary>
	private static object Resolve(object _v)
	{
		DNetPet tPet = _v as DNetPet;
		if (tPet != null && tPet.unitList != null)
		{
			tPet.unitList = tPet.unitList.ConvertAll(Unit);
		}
		// 单位列表 (好友的防守队伍, 战斗的队伍)
		List<RDUnit> tUnits = _v as List<RDUnit>;
		if (tUnits != null)
		{
			// A bare unit list returns a new list, while the wrapper objects around it are changed
			// in place.
			return tUnits.ConvertAll(Unit);
		}
		DNetGuildDefense tDef = _v as DNetGuildDefense;
		if (tDef != null && tDef.unitList != null)
		{
			tDef.unitList = tDef.unitList.ConvertAll(Unit);
		}
		DNetRune tRune = _v as DNetRune;
		if (tRune != null && tRune.runeList != null)
		{
			tRune.runeList = tRune.runeList.ConvertAll(Rune);
		}
		// 战斗: 关卡、助战者的式神、所得按 id 换成 DB 数据
		RDMap.Levels tLevel = _v as RDMap.Levels;
		if (tLevel != null)
		{
			// A level becomes the DB level with the same id when one exists; otherwise the parsed
			// level is kept.
			return RDMap.GetLevelById(tLevel.id) ?? tLevel;
		}
		List<RDFriend.RDFriendpet> tHelpers = _v as List<RDFriend.RDFriendpet>;
		for (int i = 0; tHelpers != null && i < tHelpers.Count; i++)
		{
			tHelpers[i].unit = tHelpers[i].unit == null ? null : Unit(tHelpers[i].unit);
		}
		RDReceive tGot = _v as RDReceive;
		if (tGot != null)
		{
			tGot.unitList = tGot.unitList == null ? null : tGot.unitList.ConvertAll(Unit);
			tGot.runeList = tGot.runeList == null ? null : tGot.runeList.ConvertAll(Rune);
			tGot.item = tGot.item == null ? null : tGot.item.ConvertAll(Item);
		}
		DNetMap tMap = _v as DNetMap;
		for (int i = 0; tMap != null && tMap.mapList != null && i < tMap.mapList.Count; i++)
		{
			tMap.mapList[i].blockDic = tMap.mapList[i].blocks.ToDictionary(b => b.id);
		}
		DNetMagicShop tShop = _v as DNetMagicShop;
		for (int i = 0; tShop != null && tShop.magicProductList != null && i < tShop.magicProductList.Count; i++)
		{
			RDMagicProduct tProduct = tShop.magicProductList[i];
			tProduct.rdccb = tProduct.rdccb == null ? null : Unit(tProduct.rdccb);
			tProduct.rdcrb = tProduct.rdcrb == null ? null : Rune(tProduct.rdcrb);
			tProduct.reelIconItem = tProduct.reelIconItem == null ? null : Item(tProduct.reelIconItem);
		}
		return _v;
	}

	public static RDUnit Unit(JsonData _v)
	{
		// Public entry for a single JSON unit, used to build each unit drawn by a summon.
		return Unit(RD.Create<RDUnit>(_v));
	}

	private static RDUnit Unit(RDUnit _u)
	{
		// The DB base record is returned with this reply's id, level, exp and defence written onto
		// it. Star and sell keep the base values when the reply gives 0 or less.
		RDUnit tUnit = RDUnit.GetBaseByKindId(_u.kindId);
		if (tUnit == null)
		{
			// A kind id missing from the DB keeps the parsed unit as it is.
			return _u;
		}
		tUnit.id = _u.id;
		tUnit.lv = _u.lv;
		tUnit.nowExp = _u.nowExp;
		tUnit.defence = _u.defence;
		tUnit.star = _u.star > 0 ? _u.star : tUnit.star;
		tUnit.sell = _u.sell > 0 ? _u.sell : tUnit.sell;
		return tUnit;
	}

	private static RDRune Rune(RDRune _r)
	{
		RDRune tRune = RDRune.GetById(_r.id);
		if (tRune == null)
		{
			return _r;
		}
		tRune.quality = _r.quality;
		// The quality always comes from the reply, while the sale price does so only when
		// positive.
		tRune.salePrice = _r.salePrice > 0 ? _r.salePrice : tRune.salePrice;
		return tRune;
	}

	private static RDItem Item(RDItem _i)
	{
		// An unknown id keeps the parsed item; either way it takes the reply's count.
		RDItem tItem = RDItem.GetById(_i.id) ?? _i;
		tItem.count = _i.count;
		return tItem;
	}
}
