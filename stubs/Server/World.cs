// Stand-in for the game's server: the world requests of one player (guide, mail, tasks, shops, events, units).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Ans = System.Collections.Generic.Dictionary<string, object>;

namespace RgServer
{
	public partial class GameServer
	{
		private Dictionary<string, Func<Player, NameValueCollection, Ans>> WorldHandlers()
		{
			return new Dictionary<string, Func<Player, NameValueCollection, Ans>>
			{
				{ "home", Home },
				{ "guide", (p, q) => { if (!p.guide.Contains(I(q["a"]))) p.guide.Add(I(q["a"])); return new Ans(); } },
				// 邮件: mail lists one kind, k4 claims one, k5 claims all of a kind, k7 lists text mails, k8 reads one
				{ "mail", (p, q) => MailData(p, I(q["a"])) },
				{ "k4", (p, q) => { Mail m = MailsOf(p).Find(x => x.id == I(q["a"])) ?? throw new Refuse("メールがありません"); return Claim(p, new List<Mail> { m }, m.kind); } },
				{ "k5", (p, q) => Claim(p, MailsOf(p).Where(m => m.kind == I(q["a"])).ToList(), I(q["a"])) },
				{ "k7", (p, q) => TextList(p) },
				{ "k8", (p, q) => {
					TextMail m = state.texts.Find(x => x.uid == p.uid && x.id == I(q["a"])) ?? throw new Refuse("メールがありません");
					m.status = 1;
					return Add(TextList(p), A("dTextMailContent", A("title", m.title, "from", m.from, "content", m.content, "ctime", m.ctime)));
				} },
				// 任务: k1..k3 claim a task of that kind, w2 reports a visited page
				{ "task", (p, q) => TaskData(p) },
				{ "k1", ClaimTask }, { "k2", ClaimTask }, { "k3", ClaimTask },
				{ "w2", (p, q) => { TaskDef t = state.tasks.Find(x => x.id == I(q["a"])); if (t != null) p.progress[t.id.ToString()] = t.needNum; return TaskData(p); } },
				// 神秘商店: j1 buys an offer, j2 opens one more slot, j3 renews the offers
				{ "magicshop", (p, q) => MagicShop(p, string.Empty) },
				{ "j1", BuyProduct },
				{ "j2", (p, q) => {
					Unlock u = p.shopSlots - 6 < state.magicUnlock.Count ? state.magicUnlock[p.shopSlots - 6] : throw new Refuse("これ以上開放できません");
					Pay(p, u.s, u.g);
					p.shopSlots++;
					return MagicShop(p, "開放しました");
				} },
				{ "j3", (p, q) => {
					if (ShopLeft(p) > 0) Pay(p, 0, 20);
					p.shopRoll++;
					p.shopTime = Now();
					p.shopBought.Clear();
					return MagicShop(p, "商品を更新しました");
				} },
				// 招财猫
				{ "plutus", (p, q) => Plutus(p) },
				{ "o1", (p, q) => {
					if (p.plutus >= p.plutusMax) throw new Refuse("今日はもう振れません");
					if (p.plutus > 0) Pay(p, 0, 20);
					float tHit = new[] { 1f, 1.5f, 2f }[p.plutus % 3];
					p.s += (int)(PlutusGold(p) * tHit);
					p.plutus++;
					return Add(Add(Plutus(p), Cub(p)), A("hit", tHit));
				} },
				// 在线奖励
				{ "online", (p, q) => Online(p) },
				{ "o2", (p, q) => {
					int tIdx = I(q["a"]);
					if (tIdx < 1 || tIdx > state.online.Count || p.onlineDone.Contains(tIdx) || OnlineSec(p) < state.online[tIdx - 1].sec) throw new Refuse("まだ受け取れません");
					OnlineAward o = state.online[tIdx - 1];
					p.onlineDone.Add(tIdx);
					Grant(p, new[] { 8, 6, 4, 5, 12 }[o.t - 1], o.id, o.num);
					return Add(Online(p), Pets(p));
				} },
				{ "pvp", (p, q) => A("dPVP", Pvp(p)) },
				// 魔神降临: t1 exchanges points, t3 opens the mystery box
				{ "ghost", (p, q) => GhostData(p) },
				{ "t1", (p, q) => {
					Exchange e = state.ghostShop.Find(x => x.presentid == I(q["a"])) ?? throw new Refuse("交換できません");
					if (GhostLeft() <= 0 || ExchangeLeft(p, e) <= 0) throw new Refuse("交換できません");
					if (p.ghostPt < e.PT) throw new Refuse("PTが足りません");
					p.ghostPt -= e.PT;
					Count(p, "spent", e.PT);
					Count(p, "x" + e.presentid, 1);
					if (e.pid == 0) Count(p, "box", 1); else Grant(p, e.type, e.pid, e.num);
					return Add(Add(GhostData(p), Pets(p)), A("pt", p.ghostPt));
				} },
				{ "t3", (p, q) => {
					if (Got(p, "box") <= 0 || state.ghostBox.Count == 0) throw new Refuse("宝箱がありません");
					Count(p, "box", -1);
					Reward r = state.ghostBox[Got(p, "opened") % state.ghostBox.Count];
					Count(p, "opened", 1);
					Grant(p, r.type, r.iid, r.num);
					return Add(Pets(p), A("dPackage", A("type", r.type, "iid", r.iid, "num", r.num)));
				} },
				{ "ptRanking", (p, q) => {
					List<Player> tAll = state.players.Where(x => x.server == p.server).ToList();
					return A("dPtRanking", A(
						"ts", tAll.OrderByDescending(x => x.ghostPt + Got(x, "spent")).Select((x, i) => A("name", x.n, "PT", x.ghostPt + Got(x, "spent"), "ranking", i + 1)).ToList(),
						"hs", tAll.OrderByDescending(x => x.ghostHurt).Select((x, i) => A("name", x.n, "hurt", x.ghostHurt, "hrank", i + 1)).ToList()));
				} },
				// k / h: the index of the tier whose ranks hold the player's rank (-1: none)
				{ "rankreward", (p, q) => A("dGhostRankReward", A(
					"k", Tier(state.ghostPtAwards, 1 + state.players.Count(x => x.server == p.server && x.ghostPt + Got(x, "spent") > p.ghostPt + Got(p, "spent"))),
					"h", Tier(state.ghostHurtAwards, 1 + state.players.Count(x => x.server == p.server && x.ghostHurt > p.ghostHurt)),
					"pts", state.ghostPtAwards, "hts", state.ghostHurtAwards)) },
				// 巫女祝福: n1 raises a blessing one level (gold and item 40010, per level)
				{ "skilltrees", (p, q) => WishData(p) },
				{ "n1", (p, q) => {
					Wish w = state.wishes.Find(x => x.id == I(q["a"])) ?? throw new Refuse("祝福がありません");
					int tLv = Got(p, "w" + w.id);
					if (tLv >= w.maxlv || p.l < w.open) throw new Refuse("レベルを上げられません");
					int tNeed = I(w.items.Split(',')[tLv]);
					if (Got(p.items, "40010") < tNeed) throw new Refuse("素材が足りません");
					Pay(p, I(w.silvers.Split(',')[tLv]), 0);
					p.items["40010"] -= tNeed;
					Count(p, "w" + w.id, 1);
					return Add(WishData(p), Pets(p));
				} },
				// 御神坛 (合成)
				{ "petfuse", (p, q) => FuseData(p) },
				{ "r1", (p, q) => {
					Fuse f = state.fuses.Find(x => x.i == I(q["a"])) ?? throw new Refuse("合成できません");
					List<int> tIds = (q["b"] ?? string.Empty).Split(',').Select(I).ToList();
					List<Unit> tUse = new List<Unit>();
					foreach (FuseNeed n in f.ns)
					{
						Unit u = p.units.Find(x => tIds.Contains(x.id) && !tUse.Contains(x) && x.kindId == n.i && x.lv >= n.l && Star(x) >= n.s);
						tUse.Add(u ?? throw new Refuse("素材が足りません"));
					}
					Pay(p, f.p, 0);
					p.units.RemoveAll(tUse.Contains);
					Unit tNew = new Unit { id = NextId(), kindId = f.i };
					p.units.Add(tNew);
					return Add(Add(FuseData(p), Pets(p)), A("unit", tNew));
				} },
				// 召唤: u1 rank gacha, u2 fever gacha, u4 treasure gacha
				{ "u1", Draw }, { "u2", Draw }, { "u4", Draw },
				// 单位
				{ "g6", (p, q) => { p.defense = (q["b"] ?? string.Empty).Split(',').Select(I).Where(i => p.units.Exists(u => u.id == i)).ToList(); return Pets(p); } },
				{ "d2", (p, q) => { Unit u = p.units.Find(x => x.id == I(q["a"])) ?? throw new Refuse("式神がいません"); p.units.Remove(u); p.s += u.sell; return Pets(p); } },
				{ "i4", (p, q) => { Rune r = p.runes.Find(x => x.id == I(q["b"])) ?? throw new Refuse("ルーンがありません"); p.runes.Remove(r); p.s += r.salePrice; return Pets(p); } },
				{ "l1", (p, q) => {
					if (PlayerOf(q["fid"], p.server) == null) throw new Refuse("プレイヤーがいません");
					if (!p.friends.Contains(q["fid"])) p.friends.Add(q["fid"]);
					return A("stat", string.Empty);
				} },
				// 好友: friendHome / friendDefense fill dFriendHome (and the friend shown) / dFriendDefense of the friend a
				{ "friendHome", (p, q) => { Player f = FriendOf(p, q["a"]); return A("dFriendHome", A("exp", f.exp + "/" + ExpMax(f.l)), "selectFriend", A("name", f.n, "lv", f.l, "headid", f.img)); } },
				{ "friendDefense", (p, q) => { Player f = FriendOf(p, q["a"]); return A("dFriendDefense", f.defense.Select(i => f.units.Find(u => u.id == i)).Where(u => u != null).Select(u => UnitData(f, u)).ToList()); } },
				{ "fight", StartFight }, { "fightend", EndFight },
				{ "f1", (p, q) => { if (!p.fights.Contains(I(q["a"]))) p.fights.Add(I(q["a"])); return Cub(p); } },
				{ "v1", (p, q) => { if (p.reviewed == 0) { p.reviewed = 1; p.g += 50; } return Cub(p); } },
			};
		}

		private Player FriendOf(Player _p, string _uid) { return (_p.friends.Contains(_uid) ? PlayerOf(_uid, _p.server) : throw new Refuse("フレンドではありません")) ?? throw new Refuse("プレイヤーがいません"); }
		/// <summary> a unit's star: its own, else (0) its kind's rarity </summary>
		private int Star(Unit _u) { return _u.star > 0 ? _u.star : Got(state.stars, _u.kindId.ToString()); }
		private static int Got(Player _p, string _key) { return Got(_p.progress, _key); }
		private static int Got(Dictionary<string, int> _d, string _key) { int t; return _d.TryGetValue(_key, out t) ? t : 0; }
		private static void Count(Player _p, string _key, int _add) { _p.progress[_key] = Got(_p, _key) + _add; }

		#region mail

		private Ans MailData(Player _p, int _kind)
		{
			List<Mail> tAll = MailsOf(_p);
			return A(_kind == 1 ? "dMailFrd" : "dMailAward", A("fn", tAll.Count(m => m.kind == 1), "gn", tAll.Count(m => m.kind == 2),
				"list", tAll.Where(m => m.kind == _kind).Select(m => A("id", m.id, "cid", m.cid, "flag", m.flag, "num", m.num, "headid", m.headid, "title", m.title, "day", m.day)).ToList()));
		}

		/// <summary> claiming removes the mails and grants their awards; a unit award needs a free slot </summary>
		private Ans Claim(Player _p, List<Mail> _mails, int _kind)
		{
			Ans tAns = new Ans();
			foreach (Mail m in _mails)
			{
				if (m.flag == 7 && _p.units.Count + m.num > _p.slot)
				{
					if (_mails.Count == 1) throw new Refuse("式神の枠がいっぱいです");
					continue;
				}
				Grant(_p, m.flag, m.cid, m.num);
				state.mails.Remove(m);
				if (m.flag == 9) tAns["dPackage"] = A("type", 8, "iid", m.cid, "num", m.num);
			}
			return Add(Add(tAns, MailData(_p, _kind)), Pets(_p));
		}

		private Ans TextList(Player _p)
		{
			return A("dTextMailList", A("ts", state.texts.Where(m => m.uid == _p.uid).Select(m => A("id", m.id, "status", m.status, "title", m.title, "from", m.from)).ToList()));
		}

		#endregion

		#region tasks

		/// <summary> flag: 0 under way, 1 can be claimed, 2 claimed </summary>
		private Ans TaskData(Player _p)
		{
			Func<int, Ans> tList = k => A("list", state.tasks.Where(t => t.kind == k).Select(t => A(
				"id", t.id, "kind", t.kind, "name", t.name, "desc", t.desc, "url", t.url ?? string.Empty, "needNum", t.needNum, "num", Math.Min(Got(_p, t.id.ToString()), t.needNum),
				"flag", _p.tasksDone.Contains(t.id) ? 2 : Got(_p, t.id.ToString()) >= t.needNum ? 1 : 0, "awardGold", t.awardGold, "awardItem", t.awardItem ?? string.Empty,
				"awardJJCPower", t.awardJJCPower, "awardPower", t.awardPower, "awardSilver", t.awardSilver, "awardVipXp", t.awardVipXp, "awardXp", t.awardXp)).ToList());
			return A("dAllTask", A("daily", tList(1), "challenge", tList(2), "honor", tList(3)));
		}

		private Ans ClaimTask(Player _p, NameValueCollection _q)
		{
			TaskDef t = state.tasks.Find(x => x.id == I(_q["a"]) && "k" + x.kind == _q["key"]);
			if (t == null || _p.tasksDone.Contains(t.id) || Got(_p, t.id.ToString()) < t.needNum) throw new Refuse("まだ達成していません");
			_p.tasksDone.Add(t.id);
			Grant(_p, 5, 0, t.awardGold);
			Grant(_p, 6, 0, t.awardSilver);
			Grant(_p, 4, 0, t.awardPower);
			Grant(_p, 2, 0, t.awardJJCPower);
			Grant(_p, 10, 0, t.awardXp);
			Grant(_p, 11, 0, t.awardVipXp);
			if (!string.IsNullOrEmpty(t.awardItem)) Grant(_p, 8, I(t.awardItem.Split(',')[0]), I(t.awardItem.Split(',')[1]));
			return Add(TaskData(_p), Cub(_p));
		}

		#endregion

		#region magic shop

		private int ShopLeft(Player _p) { return (int)Math.Max(0, _p.shopTime + 3 * 3600 - Now()); }

		/// <summary> the offers shown: shopSlots of the pool, starting where the renewals have rolled it </summary>
		private List<Product> Offers(Player _p)
		{
			int tN = state.magicShop.Count;
			return Enumerable.Range(0, Math.Min(_p.shopSlots, tN)).Select(i => state.magicShop[(i + _p.shopRoll * _p.shopSlots) % tN]).ToList();
		}

		/// <summary> kind 1 rune, 2 unit, 3 item; ctype 1 gold, 2 gems; flag 1 bought </summary>
		private Ans MagicShop(Player _p, string _stat)
		{
			if (ShopLeft(_p) == 0 && _p.shopTime != 0) { _p.shopRoll++; _p.shopBought.Clear(); }
			if (ShopLeft(_p) == 0) _p.shopTime = Now();
			return Add(Cub(_p), A("stat", _stat, "dMagicShop", A("g", 20, "time", ShopLeft(_p),
				"magicProductList", Offers(_p).Select(o => A("i", o.i, "kind", o.kind, "ctype", o.ctype, "num", o.num, "costsilver", o.costsilver,
					"flag", _p.shopBought.Contains(o.i) ? 1 : 0, o.kind == 1 ? "rdcrb" : o.kind == 2 ? "rdccb" : "reelIconItem",
					o.kind == 1 ? A("id", o.iid, "quality", o.num) : o.kind == 2 ? A("kindId", o.iid) : A("id", o.iid, "count", o.num))).ToList(),
				"unlockList", state.magicUnlock.Skip(_p.shopSlots - 6).Take(1).ToList())));
		}

		private Ans BuyProduct(Player _p, NameValueCollection _q)
		{
			Product o = Offers(_p).Find(x => x.i == I(_q["a"]));
			if (o == null || _p.shopBought.Contains(o.i)) throw new Refuse("この商品は買えません");
			if (o.kind == 2 && _p.units.Count >= _p.slot) throw new Refuse("式神の枠がいっぱいです");
			Pay(_p, o.ctype == 1 ? o.costsilver : 0, o.ctype == 1 ? 0 : o.costsilver);
			_p.shopBought.Add(o.i);
			Grant(_p, o.kind == 1 ? 12 : o.kind == 2 ? 7 : 8, o.iid, o.num);
			return Add(MagicShop(_p, "購入しました"), Pets(_p));
		}

		#endregion

		#region events

		private int PlutusGold(Player _p) { return 5000 + _p.l * 100; }

		/// <summary> n "tries left/tries a day" (the first is free), l "gem cost/gold", b bonus percent (VIP) </summary>
		private Ans Plutus(Player _p)
		{
			return A("dZhaocaimao", A("n", (_p.plutusMax - _p.plutus) + "/" + _p.plutusMax,
				"l", "20/" + PlutusGold(_p), "b", _p.v * 10));
		}

		private int OnlineSec(Player _p) { return _p.onlineSec + Now(); }

		/// <summary> i the online seconds needed, f: 0 not yet, 1 can be claimed, 2 claimed (claimed by position, from 1) </summary>
		private Ans Online(Player _p)
		{
			return A("dOnline", A("time", OnlineSec(_p), "ts", state.online.Select((o, i) => A("i", o.sec, "t", o.t, "id", o.id, "num", o.num,
				"f", _p.onlineDone.Contains(i + 1) ? 2 : OnlineSec(_p) >= o.sec ? 1 : 0)).ToList()));
		}

		private int GhostLeft() { return Math.Max(0, state.ghost.dtime + state.ghost.etime - Now()); }
		private int ExchangeLeft(Player _p, Exchange _e) { return _e.per - Got(_p, "x" + _e.presentid); }
		private static int Tier(List<RankAward> _tiers, int _rank) { return _tiers.FindIndex(t => _rank >= I(t.r.Split('-')[0]) && _rank <= I(t.r.Split('-').Last())); }

		private Ans GhostData(Player _p)
		{
			Ghost g = state.ghost;
			int tDown = Math.Max(0, g.dtime - Now());
			return A("dGhost", A("dtime", tDown, "etime", tDown > 0 ? 0 : GhostLeft(), "stime", tDown > 0 || GhostLeft() > 0 ? 0 : 86400,
				"gattr", g.gattr, "cid3", g.cid3, "cid4", g.cid4, "cid5", g.cid5, "ph", g.ph, "ri", g.ri, "tPT", _p.ghostPt + Got(_p, "spent"), "sPT", _p.ghostPt,
				"ts", state.ghostShop.Select(e => A("presentid", e.presentid, "pid", e.pid, "type", e.type, "num", e.num, "PT", e.PT, "star", e.star, "per", ExchangeLeft(_p, e))).ToList()));
		}

		private Ans WishData(Player _p)
		{
			return A("dWitchwish", A("ts", state.wishes.Select(w => A("id", w.id, "lv", Got(_p, "w" + w.id), "maxlv", w.maxlv, "open", w.open,
				"addvals", w.addvals, "items", w.items, "silvers", w.silvers)).ToList()));
		}

		private Ans FuseData(Player _p)
		{
			return A("dPetFuse", A("ts", state.fuses));
		}

		private Ans GachaData(Player _p, Gacha _g)
		{
			Ans tAns = A("gachaid", _g.gachaid, "start", _g.start, "end", _g.end, "etime", Math.Max(0, _g.end - Now()));
			if (_g.kind == "plus")
			{
				return Add(tAns, A("once", 1, "ten", 10, "rts", _g.rts.Select(r => A("seq", r.seq, "type", r.type, "iid", r.iid, "num", r.num,
					"count", r.count, "rest", r.count - Got(_p, "prize" + _g.gachaid + "_" + r.seq))).ToList()));
			}
			return Add(tAns, A("userpt", Got(_p.gachaPt, _g.gachaid.ToString()), "clear", _g.rts.Count == 0 ? 0 : _g.rts.Max(r => r.pt),
				"cts", _g.cts.Select(c => A("cid", c)).ToList(), "rts", _g.rts.Select(r => A("type", r.type, "iid", r.iid, "num", r.num, "pt", r.pt)).ToList()));
		}

		/// <summary> a draws of the gacha c: units in the gacha's turn (prizes for the treasure gacha), points toward its rewards, each reward granted as the points reach it </summary>
		private Ans Draw(Player _p, NameValueCollection _q)
		{
			Gacha g = state.gachas.Find(x => x.gachaid == I(_q["c"])) ?? throw new Refuse("このガチャは終了しました");
			int tTimes = I(_q["a"]) == 10 ? 10 : 1;
			if (g.end - Now() <= 0) throw new Refuse("このガチャは終了しました");
			if (g.kind != "plus" && _p.units.Count + tTimes > _p.slot) throw new Refuse("式神の枠がいっぱいです");
			Pay(_p, 0, tTimes == 10 ? g.cost10 : g.cost);
			Ans tAns = new Ans();
			List<Unit> tUnits = new List<Unit>();
			for (int i = 0; i < tTimes; i++)
			{
				int tTurn = Got(_p, "draw" + g.gachaid);
				Count(_p, "draw" + g.gachaid, 1);
				if (g.kind == "plus")
				{
					List<Prize> tLeft = g.rts.Where(r => r.count - Got(_p, "prize" + g.gachaid + "_" + r.seq) > 0).ToList();
					if (tLeft.Count == 0) break;
					Prize r = tLeft[tTurn % tLeft.Count];
					Count(_p, "prize" + g.gachaid + "_" + r.seq, 1);
					Grant(_p, r.type, r.iid, r.num);
					continue;
				}
				Unit tNew = new Unit { id = NextId(), kindId = g.cts[tTurn % g.cts.Count] };
				_p.units.Add(tNew);
				tUnits.Add(tNew);
				int tPt = Got(_p.gachaPt, g.gachaid.ToString());
				_p.gachaPt[g.gachaid.ToString()] = tPt + g.pt;
				foreach (Prize r in g.rts.Where(r => tPt < r.pt && tPt + g.pt >= r.pt)) Grant(_p, r.type, r.iid, r.num);
			}
			if (tUnits.Count > 0) tAns["units"] = tUnits;
			tAns[g.kind == "rank" ? "dRankGacha" : g.kind == "fever" ? "dFevergacha" : "dPlusGacha"] = GachaData(_p, g);
			return Add(tAns, Pets(_p));
		}

		#endregion
	}
}
