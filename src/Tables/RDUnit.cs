/*
 * Builds one base RDUnit per row of the RDUnit table, keyed by id, which also serves as kindId,
 * and links each kind to the kind it wakes into. Load reads the rows twice. The first pass copies
 * the stat fields and resolves skills through RDSkill.GetById, so RDSkill must be loaded first.
 * The second pass connects wake pairs once every row exists. GetBaseByKindId hands out copies, so
 * callers can change level and runes without touching the stored row.
 */
using System.Collections.Generic;
using LitJson;

namespace com.rg.RgOne
{
	/// <summary>
	/// 式神. DB 表 RDUnit 定义各种类的基础数据 (id 即 kindId; skills/leader 为技能 id, wake 为觉醒后的种类);
	/// 玩家持有的式神 (应答) 在基础数据上另有实例 id、等级、经验、御守等
	/// </summary>
	public class RDUnit
	{
		public class Model
		{
			public int modelId;
		}

		private static Dictionary<int, RDUnit> dic = new Dictionary<int, RDUnit>();

		public int id;
		public int kindId;
		public string name;
		public int lv = 1;
		public int lvMax;
		public int star;
		public Cf.ElementEnum element;
		public Cf.AtkOrDef kindFunc;
		public float hp;
		public float atk;
		public float def;
		/// <summary> 攻速成长值; atkSpeedBase 为无士气的原始值, atkSpeedExt 为缩放百分比 </summary>
		public float atkSpeed;
		public float atkSpeedBase;
		public float atkSpeedExt;
		public float castRange;
		/// <summary> 是否在防守队伍中 </summary>
		public bool defence;
		public Model model = new Model();
		public int nowExp;
		public int upLvExp;
		public int sell;
		public List<RDRune> runeList = new List<RDRune>();
		public List<RDSkill> skillList = new List<RDSkill>();
		public RDSkill leaderSkill;
		/// <summary> 觉醒前 / 觉醒后的种类 </summary>
		public RDUnit wakeFromData;
		public RDUnit wakeResultData;

		/// <summary> 种类的基础数据 (新副本, 1级), 没有时为 null </summary>
		public static RDUnit GetBaseByKindId(int _kindId)
		{
			RDUnit tBase;
			if (!dic.TryGetValue(_kindId, out tBase))
			{
				return null;
			}
			// MemberwiseClone copies fields shallowly, so the copy still shares model, leaderSkill
			// and the wake links with the stored base. Only runeList and skillList are replaced
			// below.
			RDUnit tUnit = (RDUnit)tBase.MemberwiseClone();
			tUnit.runeList = new List<RDRune>();
			tUnit.skillList = new List<RDSkill>(tBase.skillList);
			return tUnit;
		}

		internal static void Load()
		{
			dic.Clear();
			JsonData tRows = RgAsset.Table("RDUnit");
			for (int i = 0; tRows != null && i < tRows.Count; i++)
			{
				JsonData tRow = tRows[i];
				RDUnit tUnit = new RDUnit();
				tUnit.id = tUnit.kindId = RD.I(tRow, "id");
				tUnit.name = RD.S(tRow, "name");
				tUnit.star = RD.I(tRow, "star");
				tUnit.lvMax = RD.I(tRow, "lvMax");
				tUnit.element = RD.E<Cf.ElementEnum>(tRow, "element");
				tUnit.kindFunc = RD.E<Cf.AtkOrDef>(tRow, "kindFunc");
				tUnit.hp = RD.F(tRow, "hp");
				tUnit.atk = RD.F(tRow, "atk");
				tUnit.def = RD.F(tRow, "def");
				tUnit.atkSpeed = RD.F(tRow, "atkSpeed");
				tUnit.atkSpeedBase = RD.F(tRow, "atkSpeedBase");
				tUnit.atkSpeedExt = RD.F(tRow, "atkSpeedExt");
				tUnit.castRange = RD.F(tRow, "castRange");
				tUnit.model.modelId = RD.I(tRow, "modelId");
				tUnit.upLvExp = RD.I(tRow, "upLvExp");
				tUnit.sell = RD.I(tRow, "sell");
				for (int j = 0; tRow.ContainsKey("skills") && j < tRow["skills"].Count; j++)
				{
					// An unknown skill id yields null from GetById, and that null is still added.
					// skillList can therefore hold null entries, and it keeps the row's order.
					tUnit.skillList.Add(RDSkill.GetById((int)tRow["skills"][j]));
				}
				tUnit.leaderSkill = RDSkill.GetById(RD.I(tRow, "leader"));
				dic[tUnit.kindId] = tUnit;
			}
			// 觉醒关系
			for (int i = 0; tRows != null && i < tRows.Count; i++)
			{
				RDUnit tTo;
				if (dic.TryGetValue(RD.I(tRows[i], "wake"), out tTo))
				{
					RDUnit tFrom = dic[RD.I(tRows[i], "id")];
					tFrom.wakeResultData = tTo;
					tTo.wakeFromData = tFrom;
				}
			}
		}
	}
}
