// Stand-in for the game's server: guilds (search, create, apply, members, shop) and the guild war.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Ans = System.Collections.Generic.Dictionary<string, object>;

namespace RgServer
{
	public partial class GameServer
	{
		private Dictionary<string, Func<Player, NameValueCollection, Ans>> GuildHandlers()
		{
			return new Dictionary<string, Func<Player, NameValueCollection, Ans>>
			{
				{ "searchguild", (p, q) => Search(p) },
				{ "m1", (p, q) => {
					string tName = (q["b"] ?? string.Empty).Trim();
					if (p.gi != 0) throw new Refuse("既にギルドに所属しています");
					if (tName.Length == 0 || state.guilds.Exists(g => g.gn == tName)) throw new Refuse("このギルド名は使えません");
					if ((q["d"] ?? string.Empty).Length < 10 || p.l < 10) throw new Refuse("ギルドを作成できません");
					Pay(p, 300000, 0);
					Guild tNew = new Guild { gi = NextId(), gn = tName, gd = q["d"], gnotice = string.Empty };
					state.guilds.Add(tNew);
					CancelApply(p);
					Join(p, tNew, 3);
					return Add(Cub(p), A("dGuild", GuildData(tNew), "stat", "ギルドを作成しました"));
				} },
				{ "m15", (p, q) => A("ok", state.guilds.Exists(g => g.gn == (q["b"] ?? string.Empty).Trim()) ? 0 : 1) },
				{ "m2", (p, q) => A("guild", GuildData(state.guilds.Find(g => g.gn == (q["b"] ?? string.Empty).Trim()) ?? throw new Refuse("ギルドが見つかりません"))) },
				{ "m4", (p, q) => {
					Guild g = state.guilds.Find(x => x.gi == I(q["a"])) ?? throw new Refuse("ギルドが見つかりません");
					if (p.gi != 0 || p.apply != 0) throw new Refuse(p.gi != 0 ? "既にギルドに所属しています" : "既に申請中です");
					if (MembersOf(g).Count >= g.tc) throw new Refuse("ギルドのメンバーがいっぱいです");
					p.apply = g.gi;
					g.applies.Add(p.uid);
					return Add(Search(p), A("stat", "加入を申請しました"));
				} },
				{ "m5", (p, q) => { CancelApply(p); return Search(p); } },
				{ "guild", (p, q) => Add(Cub(p), A("dGuild", GuildData(Mine(p, 1)))) },
				{ "guserslist", (p, q) => A("dGuserslist", GuildData(Mine(p, 1))) },
				{ "gapply", (p, q) => Applies(Mine(p, 2)) },
				{ "m3", (p, q) => {
					Guild g = Mine(p, 2);
					if (!string.IsNullOrEmpty(q["d"])) g.gd = q["d"];
					if (!string.IsNullOrEmpty(q["b"])) g.gnotice = q["b"];
					return A("dGuild", GuildData(g));
				} },
				{ "m6", (p, q) => {
					Guild g = Mine(p, 2);
					Player tWho = g.applies.Contains(q["fid"]) ? PlayerOf(q["fid"], p.server) : null;
					if (tWho == null || tWho.gi != 0) throw new Refuse("申請がありません");
					if (MembersOf(g).Count >= g.tc) throw new Refuse("ギルドのメンバーがいっぱいです");
					CancelApply(tWho);
					Join(tWho, g, 1);
					return Add(Applies(g), A("dGuserslist", GuildData(g)));
				} },
				{ "m7", (p, q) => { Guild g = Mine(p, 2); Player tWho = PlayerOf(q["fid"], p.server); if (tWho != null && tWho.apply == g.gi) CancelApply(tWho); return Applies(g); } },
				{ "m14", (p, q) => {
					Guild g = Mine(p, 2);
					foreach (string tUid in g.applies.ToList()) CancelApply(PlayerOf(tUid, p.server));
					return Applies(g);
				} },
				{ "m8", (p, q) => {
					Guild g = Mine(p, 2);
					Player tWho = MembersOf(g).Find(x => x.uid == q["fid"]);
					if (tWho == null || tWho.m >= p.m) throw new Refuse("除名できません");
					tWho.gi = tWho.m = 0;
					return A("dGuserslist", GuildData(g));
				} },
				{ "m9", (p, q) => {
					Mine(p, 1);
					if (p.m == 3) throw new Refuse("ギルドマスターは脱退できません");
					p.gi = p.m = 0;
					return Add(Cub(p), A("stat", "ギルドを脱退しました"));
				} },
				{ "m12", (p, q) => {
					Guild g = Mine(p, 3);
					if (MembersOf(g).Count > 1) throw new Refuse("メンバーがいると解散できません");
					foreach (string tUid in g.applies.ToList()) CancelApply(PlayerOf(tUid, p.server));
					state.guilds.Remove(g);
					p.gi = p.m = 0;
					return Add(Cub(p), A("stat", "ギルドを解散しました"));
				} },
				{ "m10", (p, q) => {
					Guild g = Mine(p, 3);
					foreach (Player x in MembersOf(g)) if (x.m == 2) x.m = 1;
					foreach (Player x in MembersOf(g)) if (x.m == 1 && (x.uid == q["b"] || x.uid == q["d"])) x.m = 2;
					return A("dGuserslist", GuildData(g));
				} },
				{ "m11", (p, q) => {
					Guild g = Mine(p, 3);
					Player tWho = MembersOf(g).Find(x => x.n == q["b"] && x != p) ?? throw new Refuse("メンバーが見つかりません");
					tWho.m = 3;
					p.m = 1;
					return Add(Cub(p), A("dGuserslist", GuildData(g)));
				} },
				{ "guildshop", (p, q) => Shop(p) },
				{ "m13", (p, q) => {
					GuildShopItem s = state.guildShop.Find(x => x.id == I(q["a"])) ?? throw new Refuse("商品がありません");
					if (s.war == 1) Mine(p, 1);
					if (ShopLeft(p, s) <= 0) throw new Refuse("購入上限に達しました");
					if (p.gf < s.price) throw new Refuse("ギルドコインが足りません");
					p.gf -= s.price;
					p.guildBuys[s.id.ToString()] = Got(p.guildBuys, s.id.ToString()) + 1;
					if (s.war == 1) p.gwp += s.num; else Grant(p, s.iid >= 100000 ? 7 : s.iid >= 90000 ? 12 : 8, s.iid, s.num);
					return Add(Shop(p), A("stat", "購入しました"));
				} },
				// 公会战
				{ "guildwar", (p, q) => WarData(p) },
				{ "gwarusers", (p, q) => Add(WarData(p), WarMembers(p)) },
				{ "s2", (p, q) => {
					War w = WarOf(p, 2);
					if (w.applyEnd - Now() <= 0) throw new Refuse("申請期間が終わりました");
					w.members.RemoveAll(u => PlayerOf(u, p.server)?.gi == p.gi);
					w.members.AddRange((q["b"] ?? string.Empty).Split(',').Where(u => MembersOf(GuildOf(p)).Exists(x => x.uid == u)));
					if (!w.applied.Contains(p.gi)) w.applied.Add(p.gi);
					return Add(Add(WarData(p), WarMembers(p)), A("stat", "ギルド戦に申請しました"));
				} },
				{ "s3", (p, q) => {
					War w = WarOf(p, 2);
					if (!w.applied.Contains(p.gi) || w.applyEnd - Now() > 0) throw new Refuse("まだ開戦できません");
					if (!w.begun.Contains(p.gi)) w.begun.Add(p.gi);
					return Add(WarData(p), WarMembers(p));
				} },
				{ "s6", (p, q) => {
					War w = WarOf(p, 2);
					if (w.bid != I(q["b"]) || WarLeft(w) <= 0) throw new Refuse("降参できません");
					w.result = Foe(w, p.gi);
					w.warEnd = Now();
					w.day = DateTime.UtcNow.ToString("yyyy/MM/dd");
					return WarData(p);
				} },
				{ "gdefense", (p, q) => Defense(PlayerOf(q["fid"], p.server) ?? throw new Refuse("プレイヤーがいません")) },
				{ "s1", (p, q) => {
					p.warDefense = (q["b"] ?? string.Empty).Split(',').Select(I).Select(i => p.units.Exists(u => u.id == i) ? i : -1).ToList();
					return Defense(p);
				} },
				{ "s5", (p, q) => {
					War w = WarOf(p, 1);
					Player tDef = PlayerOf(q["fid"], p.server);
					if (WarLeft(w) <= 0 || tDef == null || tDef.gi != Foe(w, p.gi)) throw new Refuse("戦えません");
					if (w.fights.Count(f => f.atk == p.uid) >= w.pkmax) throw new Refuse("挑戦回数がありません");
					// a / c: the attacker's units left standing / fallen over the two rounds
					int tLeft = I(q["a"]), tAll = Math.Max(1, I(q["a"]) + I(q["c"]));
					int tWins = tLeft == 0 ? 0 : tLeft == tAll ? 2 : 1;
					int[] tRounds = { tWins >= 1 ? 1 : 2, tWins == 2 ? 1 : 2 };
					int tRes = tWins == 2 ? 1 : tWins == 1 ? -1 : 0;
					w.fights.Add(new Fight { atk = p.uid, def = tDef.uid, res = tRes, score = tWins * 10, time = DateTime.UtcNow.ToString("MM/dd HH:mm") });
					p.score += tWins * 10;
					GuildOf(p).gscore += tWins * 10;
					return Add(WarData(p), A("dGuildpkres", A("ts", tRounds.Select(r => A("w", r, "r", tLeft * 100 / tAll, "s", r == 1 ? 10 : 0)).ToList()),
						"res", tRes));
				} },
				{ "gwaruserdek", (p, q) => A("dGwaruserdek", A("ts", WarOf(p, 1).fights.Where(f => f.atk == q["fid"]).Select(f => FightData(f, false)).ToList())) },
				{ "gwaruserdef", (p, q) => A("dGwaruserdef", A("ts", WarOf(p, 1).fights.Where(f => f.def == q["fid"]).Select(f => FightData(f, true)).ToList())) },
				{ "gwardek", (p, q) => A("dGwardek", FightGroups(p, true)) },
				{ "gwardef", (p, q) => A("dGwardef", FightGroups(p, false)) },
				{ "gwarrecord", (p, q) => A("dGwarrecord", A("ts", state.wars.Where(w => (w.gi == p.gi || w.enemy == p.gi) && w.result != -2).Select(w => A(
					"limg", Leader(Foe(w, p.gi))?.img ?? 0, "gname", state.guilds.Find(g => g.gi == Foe(w, p.gi))?.gn ?? string.Empty, "f", w.result == p.gi ? 1 : 0,
					"d", w.gi == p.gi ? 1 : 0, "t", w.day ?? string.Empty, "s", w.fights.Where(f => PlayerOf(f.atk, p.server)?.gi == p.gi).Sum(f => f.score))).ToList())) },
				{ "gwarcont", (p, q) => {
					War w = WarOf(p, 1);
					List<Player> tMs = MembersOf(GuildOf(p)).OrderByDescending(x => w.fights.Where(f => f.atk == x.uid).Sum(f => f.score)).ToList();
					int tAll = Math.Max(1, tMs.Sum(x => w.fights.Where(f => f.atk == x.uid).Sum(f => f.score)));
					return A("dGwarcont", A("ts", tMs.Select((x, i) => A("i", x.img, "l", x.l, "n", x.n, "uscore", x.score,
						"cont", w.fights.Where(f => f.atk == x.uid).Sum(f => f.score) * 100 / tAll, "contrank", i + 1)).ToList()));
				} },
				{ "guildranking", (p, q) => A("dGuildranking", A("d", ((int)DateTime.UtcNow.DayOfWeek + 6) % 7 + 1 + string.Empty, "ts", state.guilds.OrderByDescending(g => g.gscore).Select((g, i) => A(
					"i", Leader(g.gi)?.img ?? 0, "gname", g.gn, "s", Math.Min(5, 1 + g.gscore / 1000).ToString(), "uscore", g.gscore, "ranking", i + 1)).ToList())) },
				{ "gwarweekawd", (p, q) => A("dGwarweekawd", A("usernum", MembersOf(Mine(p, 1)).Count, "ts", state.guilds.OrderByDescending(g => g.gscore).Take(3).Select((g, i) => A(
					"ranking", i + 1, "name", g.gn, "sec", (i + 1).ToString(), "awd", "3," + (300 - i * 100))).ToList())) },
			};
		}

		#region guild

		/// <summary> the player's guild, refused when the player is not in one or ranks below _rank (1 member, 2 vice, 3 master) </summary>
		private Guild Mine(Player _p, int _rank)
		{
			Guild g = GuildOf(_p) ?? throw new Refuse("ギルドに所属していません");
			if (_p.m < _rank) throw new Refuse("権限がありません");
			return g;
		}

		private Player Leader(int _gi) { return state.players.Find(x => x.gi == _gi && _gi != 0 && x.m == 3); }

		private void Join(Player _p, Guild _g, int _rank)
		{
			_p.gi = _g.gi;
			_p.m = _rank;
			_p.joined = DateTime.UtcNow.ToString("yyyy/MM/dd");
		}

		private void CancelApply(Player _p)
		{
			Guild g = state.guilds.Find(x => x.gi == _p.apply);
			if (g != null) g.applies.Remove(_p.uid);
			_p.apply = 0;
		}

		/// <summary> a member line: u id, i head, l level, n name, d joined, s title, score, m rank </summary>
		private static Ans MemberData(Player _p)
		{
			return A("u", _p.uid, "i", _p.img, "l", _p.l, "n", _p.n, "d", _p.joined ?? string.Empty, "s", _p.title, "score", _p.score, "m", _p.m);
		}

		private Ans GuildData(Guild _g)
		{
			List<Player> tMs = MembersOf(_g);
			Player tLead = Leader(_g.gi);
			return A("gi", _g.gi, "gn", _g.gn, "gd", _g.gd ?? string.Empty, "gnotice", _g.gnotice ?? string.Empty, "pn", tLead?.n ?? string.Empty, "plv", tLead?.l ?? 0,
				"hc", tMs.Count, "tc", _g.tc, "gscore", _g.gscore, "ts", tMs.Select(MemberData).ToList());
		}

		/// <summary> ns: the guild applied to, ts: the other guilds with room </summary>
		private Ans Search(Player _p)
		{
			return A("dGuildSearch", A("ns", state.guilds.Where(g => g.gi == _p.apply).Select(GuildData).ToList(),
				"ts", state.guilds.Where(g => g.gi != _p.apply && MembersOf(g).Count < g.tc).Select(GuildData).ToList()));
		}

		private Ans Applies(Guild _g)
		{
			List<Player> tWho = _g.applies.Select(u => state.players.Find(x => x.uid == u && x.apply == _g.gi)).Where(x => x != null).ToList();
			return A("dGuildApply", A("num", tWho.Count, "ts", tWho.Select(MemberData).ToList()));
		}

		private int ShopLeft(Player _p, GuildShopItem _s) { return (_s.war == 1 ? _s.maxlvl : _s.buymax) - Got(_p.guildBuys, _s.id.ToString()); }

		/// <summary> f the player's guild coins; ts goods, gs guild war power (maxlvl levels) </summary>
		private Ans Shop(Player _p)
		{
			Func<int, List<Ans>> tList = w => state.guildShop.Where(s => s.war == w).Select(s => A("id", s.id, "iid", s.iid, "num", s.num, "price", s.price,
				"buymax", s.buymax, "cdday", s.cdday, "leftcnt", ShopLeft(_p, s), "btime", s.cdday * 86400 - Now() % (s.cdday * 86400),
				"maxlvl", s.maxlvl, "nowlvl", Got(_p.guildBuys, s.id.ToString()))).ToList();
			return A("dGuildShop", A("f", _p.gf, "ts", tList(0), "gs", tList(1)));
		}

		#endregion

		#region guild war

		/// <summary> the war of the player's guild; refused when there is none or the player ranks below _rank </summary>
		private War WarOf(Player _p, int _rank)
		{
			Mine(_p, _rank);
			return state.wars.Find(w => w.gi == _p.gi || w.enemy == _p.gi) ?? throw new Refuse("ギルド戦はありません");
		}

		private static int Foe(War _w, int _gi) { return _w.gi == _gi ? _w.enemy : _w.gi; }

		/// <summary> seconds of fighting left: both guilds applied and the application time is over </summary>
		private int WarLeft(War _w)
		{
			return _w.applied.Count == 2 && _w.applyEnd - Now() <= 0 && _w.result == -2 ? Math.Max(0, _w.warEnd - Now()) : 0;
		}

		/// <summary> a guild's strength left: what the other side's wins took away </summary>
		private int Hp(War _w, int _gi, int _server)
		{
			return Math.Max(0, _w.blom - _w.fights.Where(f => PlayerOf(f.def, _server)?.gi == _gi).Sum(f => f.score));
		}

		private Ans WarData(Player _p)
		{
			Guild tMine = Mine(_p, 1);
			War w = state.wars.Find(x => x.gi == _p.gi || x.enemy == _p.gi);
			if (w == null)
			{
				return A("dGuild", GuildData(tMine), "dGuildWar", A("bid", 0, "bname", string.Empty, "applytime", 0, "isapply", 0, "wtime", 0, "pknum", "0/0",
					"gpknum", _p.gwp + "/10", "gpktime", 3600, "blo", 0, "blom", 1, "blot", 0, "bgscore", 0, "rank", tMine.rank, "ts", new List<Ans>()),
					"dGuildShop", Shop(_p)["dGuildShop"]);
			}
			Guild tFoe = state.guilds.Find(g => g.gi == Foe(w, _p.gi));
			return A("dGuild", GuildData(tMine), "dGuildWar", A("bid", w.bid, "bname", tFoe?.gn ?? string.Empty, "bgscore", tFoe?.gscore ?? 0,
				"applytime", Math.Max(0, w.applyEnd - Now()), "isapply", w.applied.Contains(_p.gi) ? 1 : 0, "wtime", WarLeft(w),
				"pknum", (w.pkmax - w.fights.Count(f => f.atk == _p.uid)) + "/" + w.pkmax, "gpknum", _p.gwp + "/10", "gpktime", 3600,
				"blo", Hp(w, Foe(w, _p.gi), _p.server), "blot", Hp(w, _p.gi, _p.server), "blom", w.blom, "rank", tMine.rank,
				"ts", w.members.Select(u => PlayerOf(u, _p.server)).Where(x => x != null && x.gi == Foe(w, _p.gi) && WarLeft(w) > 0).Select(x => Tower(w, x)).ToList()),
				"dGuildShop", Shop(_p)["dGuildShop"]);
		}

		/// <summary> an enemy defender on the map (only while the war is fought): ublo what is left of it (each lost round costs 1), flag 1 beaten </summary>
		private Ans Tower(War _w, Player _p)
		{
			int tLeft = Math.Max(0, 2 - _w.fights.Where(f => f.def == _p.uid).Sum(f => f.res == 1 ? 2 : f.res == -1 ? 1 : 0));
			return A("u", _p.uid, "i", _p.img, "l", _p.l, "n", _p.n, "s", _p.title, "ublo", tLeft, "ublom", 2, "flag", tLeft == 0 ? 1 : 0);
		}

		private Ans WarMembers(Player _p)
		{
			War w = WarOf(_p, 1);
			List<Player> tMs = MembersOf(GuildOf(_p));
			Func<Player, Ans> tLine = x => Add(MemberData(x), A("defflag", w.members.Contains(x.uid) ? 1 : 0, "isdefense", x.warDefense.Exists(i => i > 0) ? 1 : 0,
				"udeknum", w.fights.Count(f => f.atk == x.uid)));
			int tApplied = tMs.Count(x => w.members.Contains(x.uid));
			return A("dGuildWarMember", A("isbeginwar", w.begun.Contains(_p.gi) ? 1 : 0, "totalnum", tApplied,
				"surnum", tMs.Count(x => w.members.Contains(x.uid) && (int)Tower(w, x)["ublo"] > 0),
				"tdeknum", tApplied, "ts", tMs.Select(tLine).ToList()));
		}

		/// <summary> a player's war defence (s1), else the home defence (g6): six slots, an empty one as id 999999 </summary>
		private Ans Defense(Player _d)
		{
			List<int> tIds = _d.warDefense.Exists(i => i > 0) ? _d.warDefense : _d.defense;
			return A("dGuildDefense", A("u", _d.uid, "i", _d.img, "l", _d.l, "n", _d.n, "s", _d.title,
				"unitList", Enumerable.Range(0, 6).Select(i => (object)_d.units.Find(u => i < tIds.Count && u.id == tIds[i]) ?? A("id", 999999)).ToList()));
		}

		/// <summary> a fight as a list shows it: dekres from the side of the list's owner, the defender (_def) or the attacker (1 his win, 0 his loss, -1 a draw) </summary>
		private Ans FightData(Fight _f, bool _def)
		{
			Player a = state.players.Find(x => x.uid == _f.atk), d = state.players.Find(x => x.uid == _f.def);
			Func<Player, string> tGuild = x => state.guilds.Find(g => x != null && g.gi == x.gi)?.gn ?? string.Empty;
			return A("dekres", _def && _f.res != -1 ? 1 - _f.res : _f.res, "dektime", _f.time, "score", _f.score, "gdekname", tGuild(a), "gdefname", tGuild(d),
				"udekimg", a?.img ?? 0, "udeklvl", a?.l ?? 0, "udekname", a?.n ?? string.Empty, "udefimg", d?.img ?? 0, "udeflvl", d?.l ?? 0, "udefname", d?.n ?? string.Empty);
		}

		/// <summary> the war's fights by this guild (_attacks) or against it </summary>
		private Ans FightGroups(Player _p, bool _attacks)
		{
			War w = WarOf(_p, 1);
			int tA = _attacks ? _p.gi : Foe(w, _p.gi), tD = _attacks ? Foe(w, _p.gi) : _p.gi;
			Func<int, Guild> tG = gi => state.guilds.Find(g => g.gi == gi);
			return A("gs", new List<Ans> { A("gdekname", tG(tA)?.gn ?? string.Empty, "gdefname", tG(tD)?.gn ?? string.Empty, "gdekimg", Leader(tA)?.img ?? 0, "gdefimg", Leader(tD)?.img ?? 0,
				"ts", w.fights.Where(f => PlayerOf(f.atk, _p.server)?.gi == tA).Select(f => FightData(f, !_attacks)).ToList()) });
		}

		#endregion
	}
}
