// Stand-in for the game's server: the state it keeps in memory (seeded from seed.json; field names are the seed's keys).
using System.Collections.Generic;

namespace RgServer
{
	public class State
	{
		public List<World> servers = new List<World>();
		public List<Account> accounts = new List<Account>();
		public List<Player> players = new List<Player>();
		/// <summary> copied for a new player (nickname given at the first login on a world) </summary>
		public Player newPlayer = new Player();
		public List<Mail> mails = new List<Mail>();
		public List<TextMail> texts = new List<TextMail>();
		public List<Guild> guilds = new List<Guild>();
		public List<War> wars = new List<War>();
		public List<GuildShopItem> guildShop = new List<GuildShopItem>();
		public List<Product> magicShop = new List<Product>();
		public List<Unlock> magicUnlock = new List<Unlock>();
		public List<TaskDef> tasks = new List<TaskDef>();
		public List<OnlineAward> online = new List<OnlineAward>();
		public List<Exchange> ghostShop = new List<Exchange>();
		public List<Reward> ghostBox = new List<Reward>();
		public List<RankAward> ghostPtAwards = new List<RankAward>();
		public List<RankAward> ghostHurtAwards = new List<RankAward>();
		public List<Wish> wishes = new List<Wish>();
		public List<Fuse> fuses = new List<Fuse>();
		/// <summary> the unit kinds' own rarity (a unit's star 0), by kind id </summary>
		public Dictionary<string, int> stars = new Dictionary<string, int>();
		public List<Gacha> gachas = new List<Gacha>();
		/// <summary> the quest levels' awards and drops; pvpWin the award of a won PVP fight </summary>
		public List<Level> levels = new List<Level>();
		public Level pvpWin = new Level();
		public List<News> news = new List<News>();
		public Ghost ghost = new Ghost();
		public Notice notice = new Notice();
		public int nextId = 1000;
	}

	/// <summary> server list entry: f state 1..4 (4 = closed), o "2" = maintenance, t the message shown when closed </summary>
	public class World { public int i; public string n, f, o, t; }

	/// <summary> code: the transfer code (引き継ぎID) movedev takes, device: the device token it gives, last: the world last entered </summary>
	public class Account { public string uid, username, password, mail, code, device; public bool agreed; public int last; }

	/// <summary>
	/// a character on one world: s gold, g gems, gf guild coins, gwp guild war power, gi/m guild and rank
	/// (1 member, 2 vice, 3 master), pvpPower the arena currency (award flag 2), apply the guild applied to, title the weekly title (1..15), guide the done guide steps,
	/// progress task progress ("task id") and counters, shop* the magic shop's slots / renewals / renewal time
	/// </summary>
	public class Player
	{
		public string uid, n, joined;
		public int server, l = 1, exp, s, g, img, v, power = 60, pvpPoint, gf, gwp = 5, cbfa, reviewed, gi, m, score, title = 1, slot = 50;
		public int plutus, plutusMax = 3, onlineSec, ghostPt, ghostHurt, apply, shopSlots = 6, shopRoll, pvpPower;
		/// <summary> the fight under way: fightMode 0 none, 1 quest, 4 PVP; fightLevel its row </summary>
		public int fightMode, fightLevel;
		public long shopTime;
		public List<Unit> units = new List<Unit>();
		public List<Rune> runes = new List<Rune>();
		public Dictionary<string, int> items = new Dictionary<string, int>();
		public List<int> guide = new List<int>();
		public Dictionary<string, string> device = new Dictionary<string, string>();
		public Dictionary<string, int> progress = new Dictionary<string, int>();
		public List<int> tasksDone = new List<int>(), onlineDone = new List<int>(), shopBought = new List<int>(), fights = new List<int>();
		public Dictionary<string, int> guildBuys = new Dictionary<string, int>(), gachaPt = new Dictionary<string, int>();
		public List<int> defense = new List<int>(), warDefense = new List<int>();
		public List<string> friends = new List<string>();
	}

	/// <summary> an owned unit; star 0 = the kind's own rarity </summary>
	public class Unit { public int id, kindId, lv = 1, star, sell = 100; }
	public class Rune { public int id, quality = 1, salePrice = 100; }

	/// <summary> award mail: kind 1 friend, 2 system; flag is the award kind (AWARD_FLAG), cid its item/unit/rune id </summary>
	public class Mail { public int id, kind, flag, cid, num, headid; public string uid, title, day; }
	public class TextMail { public int id, status, ctime; public string uid, from, title, content; }

	public class Guild { public int gi, tc = 30, gscore, rank; public string gn, gd, gnotice; public List<string> applies = new List<string>(); }
	public class War
	{
		/// <summary> applyEnd / warEnd: server clock seconds; result: the winner's guild id, -2 while undecided; day: when it ended </summary>
		public int bid, gi, enemy, applyEnd, warEnd, blom = 100, pkmax = 5, result = -2;
		public string day;
		public List<int> applied = new List<int>(), begun = new List<int>();
		public List<string> members = new List<string>();
		public List<Fight> fights = new List<Fight>();
	}
	/// <summary> res: the attacker's result, 1 win (both rounds), -1 draw (one round), 0 loss </summary>
	public class Fight { public string atk, def, time; public int res, score; }

	public class GuildShopItem { public int id, iid, num, price, buymax = 1, cdday = 1, maxlvl, war; }
	public class Product { public int i, kind, ctype = 1, num = 1, costsilver, iid; }
	public class Unlock { public int s, g; }
	/// <summary> kind 1 daily, 2 challenge, 3 achievement; awardItem "iid,num" </summary>
	public class TaskDef { public int id, kind, needNum = 1, awardGold, awardPower, awardJJCPower, awardSilver, awardVipXp, awardXp; public string name, desc, awardItem, url; }
	/// <summary> online award: t 1 item id, 2 gold, 3 stamina, 4 gems, 5 rune id; sec online time needed </summary>
	public class OnlineAward { public int t, id, num, sec; }
	public class Exchange { public int presentid, pid, type, num, PT, per = 1, star = 1; }
	public class Reward { public int type, iid, num; }
	/// <summary> a fight's win: s gold, g gems, h honor, exp, pvp arena points; drops (type 7 unit, 12 rune, else item) </summary>
	public class Level { public int id, s, g, h, exp, pvp; public List<Reward> drops = new List<Reward>(); }
	/// <summary> the rewards of the ranks r ("1", "2-10") </summary>
	public class RankAward { public string r; public List<RankItem> rs = new List<RankItem>(); }
	public class RankItem { public int type, iid, value, star = 1; }
	/// <summary> a blessing: per level the bonus (addvals), the item 40010 count (items) and the gold (silvers), comma separated </summary>
	public class Wish { public int id, maxlv, open; public string addvals, items, silvers; }
	/// <summary> fusion recipe: target unit kind i from the material kinds ns </summary>
	public class Fuse { public int i, p; public List<FuseNeed> ns = new List<FuseNeed>(); }
	public class FuseNeed { public int i, l = 1, s = 1; }
	/// <summary> kind "rank" / "fever" / "plus"; cts the unit kinds drawn in turn, rts the point rewards / prizes </summary>
	public class Gacha { public string kind; public int gachaid, cost = 200, cost10 = 1800, pt = 2, start, end; public List<int> cts = new List<int>(); public List<Prize> rts = new List<Prize>(); }
	public class Prize { public int seq, type, iid, num, pt, count; }
	/// <summary> the boss event: descends at clock second dtime, lasts etime seconds; cid3..5 the featured units </summary>
	public class Ghost { public int dtime, etime = 86400, gattr = 1, cid3, cid4, cid5; public string ph = string.Empty, ri = string.Empty; }
	/// <summary> event news: id the exchange count, des the exchange conditions (or an image url) </summary>
	public class News { public int id; public string title, time, des; }
	public class Notice { public string top, mes, apkurl; public int hid, apkcode; }
}
