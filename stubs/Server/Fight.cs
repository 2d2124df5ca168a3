// Stand-in for the game's server: a fight's start and end (the fight itself runs in the client's missing fight code).
// fight: t the mode (1 a quest level a, 4 PVP against the player a), f the helper (a quest fight); the team is the
// player's defense team. fightend: w 1 won, 0 lost; a win grants the level's row (or the PVP row) and its drops.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Ans = System.Collections.Generic.Dictionary<string, object>;

namespace RgServer
{
	public partial class GameServer
	{
		private Ans StartFight(Player _p, NameValueCollection _q)
		{
			int tMode = I(_q["t"]);
			Level tRow = tMode == 1 ? state.levels.Find(x => x.id == I(_q["a"])) : tMode == 4 ? state.pvpWin : null;
			Player tEnemy = tMode == 4 ? PlayerOf(_q["a"], _p.server) : null;
			if (tRow == null || tMode == 4 && (tEnemy == null || tEnemy == _p)) throw new Refuse("この戦闘は始められません");
			Player tHelper = _q["f"] == null || tMode != 1 ? null : PlayerOf(_q["f"], _p.server);
			if (_q["f"] != null && (tHelper == null || tHelper == _p || tHelper.units.Count == 0)) throw new Refuse("助っ人がいません");
			_p.fightMode = tMode;
			_p.fightLevel = tRow.id;
			List<Unit> tTeam = _p.defense.Select(i => _p.units.Find(u => u.id == i)).Where(u => u != null).ToList();
			Ans tDict = A("a", _q["a"]);
			List<Ans> tHelpers = new List<Ans>();
			if (tHelper != null)
			{
				tTeam.Add(tHelper.units[0]);
				tDict["firenduid"] = tHelper.uid;
				tHelpers.Add(A("uid", tHelper.uid, "name", tHelper.n, "flag", _p.friends.Contains(tHelper.uid) ? 1 : 0, "fs", A("i", tHelper.units[0].id), "unit", tHelper.units[0]));
			}
			// the fight's drops as the pause panel counts them: 1002 gold, 1003 gems, else the dropped item/unit/rune id
			Ans tDrops = new Ans();
			if (tRow.s > 0) tDrops["1002"] = tRow.s;
			if (tRow.g > 0) tDrops["1003"] = tRow.g;
			foreach (Reward r in tRow.drops) tDrops[r.iid.ToString()] = r.num;
			Ans tAns = A("mapOrCity", tMode, "currentLevel", tMode == 1 ? A("id", tRow.id) : null, "fightResultDict", tDict, "chooseFightTeamer", tTeam,
				"dFriendPet", tHelpers, "dropInfoMap", tDrops, "dRate", 1);
			if (tMode == 4) tAns["dPVP"] = Pvp(_p);
			return Add(Add(tAns, Cub(_p)), MapData(_p));
		}

		private Ans EndFight(Player _p, NameValueCollection _q)
		{
			if (_p.fightMode == 0) throw new Refuse("戦闘中ではありません");
			Level tRow = _p.fightMode == 1 ? state.levels.Find(x => x.id == _p.fightLevel) : state.pvpWin;
			_p.fightMode = 0;
			bool tWin = I(_q["w"]) == 1;
			List<Ans> tItems = new List<Ans>(), tRunes = new List<Ans>();
			List<Unit> tUnits = new List<Unit>();
			if (tWin)
			{
				Grant(_p, 6, 0, tRow.s);
				Grant(_p, 5, 0, tRow.g);
				Grant(_p, 2, 0, tRow.h);
				Grant(_p, 10, 0, tRow.exp);
				_p.pvpPoint += tRow.pvp;
				if (tRow.id != 0) _p.progress["map" + tRow.id / 100] = System.Math.Max(Got(_p, "map" + tRow.id / 100), tRow.id);
				foreach (Reward r in tRow.drops)
				{
					if (r.type == 7) { Unit u = new Unit { id = NextId(), kindId = r.iid }; _p.units.Add(u); tUnits.Add(u); continue; }
					Grant(_p, r.type, r.iid, r.num);
					if (r.type == 12) tRunes.Add(A("id", r.iid, "quality", r.num)); else tItems.Add(A("id", r.iid, "count", r.num));
				}
			}
			return Add(A("w", tWin ? 1 : 0, "dReceive", A("s", tWin ? tRow.s : 0, "g", tWin ? tRow.g : 0, "h", tWin ? tRow.h : 0, "pvp", tWin ? tRow.pvp : 0,
				"item", tItems, "runeList", tRunes, "unitList", tUnits)), Add(Pets(_p), MapData(_p)));
		}

		/// <summary> the map progress of the levels' blocks: the last level won (kept in progress as "map" + block id), 0 none </summary>
		private Ans MapData(Player _p)
		{
			return A("dMapTest", A("mapList", new List<Ans> { A("blocks", state.levels.Select(l => l.id / 100).Distinct().Select(b => A("id", b, "progress", Got(_p, "map" + b))).ToList()) }));
		}

		/// <summary> the arena standing: the week's points (PVP wins add theirs) and the rank among the world's players </summary>
		private Ans Pvp(Player _p)
		{
			return A("rank", 1 + state.players.Count(x => x.server == _p.server && x.pvpPoint > _p.pvpPoint), "point", _p.pvpPoint);
		}
	}
}
