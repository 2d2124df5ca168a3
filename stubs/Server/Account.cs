// Stand-in for the game's server: the account server (member.php) and a player's entry into a world (login, home).
using System.Collections.Specialized;
using System.Linq;
using Ans = System.Collections.Generic.Dictionary<string, object>;

namespace RgServer
{
	public partial class GameServer
	{
		private Ans Member(string _act, NameValueCollection _q)
		{
			Account tAcc;
			switch (_act)
			{
				case "server":
					string tName = _q["username"] ?? string.Empty;
					if (_q["type"] == "register")
					{
						if (tName.Length == 0 || string.IsNullOrEmpty(_q["password"]))
						{
							throw new Refuse("ユーザー名とパスワードを入力してください");
						}
						if (state.accounts.Exists(a => a.username == tName))
						{
							throw new Refuse("このユーザー名は既に使われています");
						}
						tAcc = new Account { uid = NextId().ToString(), username = tName, password = _q["password"], mail = _q["qq"] };
						tAcc.code = "TK" + tAcc.uid;
						state.accounts.Add(tAcc);
					}
					else
					{
						tAcc = state.accounts.Find(a => a.username == tName && a.password == _q["password"]);
						if (tAcc == null)
						{
							throw new Refuse("ユーザー名またはパスワードが違います");
						}
					}
					string tToken = "t" + NextId();
					mTokens[tToken] = tAcc.uid;
					return A("dUid", tAcc.uid, "token", tToken, "dVersion", A("i", tAcc.last, "ts", state.servers.Select(w => ServerTs(w, tAcc.uid)).ToList()));
				case "movedev":
					tAcc = state.accounts.Find(a => a.code == _q["d"]);
					if (tAcc == null)
					{
						throw new Refuse("引き継ぎIDが正しくありません");
					}
					tAcc.device = "dev" + NextId();
					tAcc.code = "TK" + NextId();
					return A("devicetoken", tAcc.device, "stat", "引き継ぎが完了しました");
				case "giveupbydevice":
					tAcc = AccountOf(_q["d"]);
					string tUid;
					if (tAcc == null || _q["token"] == null || !mTokens.TryGetValue(_q["token"], out tUid) || tUid != tAcc.uid
						|| (!string.IsNullOrEmpty(_q["b"]) && _q["b"] != tAcc.device))
					{
						throw new Refuse("初期化できませんでした");
					}
					state.accounts.Remove(tAcc);
					state.players.RemoveAll(p => p.uid == tAcc.uid);
					state.mails.RemoveAll(m => m.uid == tAcc.uid);
					state.texts.RemoveAll(m => m.uid == tAcc.uid);
					return A("stat", "ゲームデータを初期化しました");
			}
			throw new Refuse("unknown request " + _act);
		}

		/// <summary> a world of the server list, with this account's character there (name, level) </summary>
		private Ans ServerTs(World _w, string _uid)
		{
			Player tP = PlayerOf(_uid, _w.i);
			return A("i", _w.i, "n", _w.n, "f", _w.f, "o", _w.o, "t", _w.t ?? string.Empty, "w", baseUrl + "/world.php?s=" + _w.i,
				"name", tP == null ? string.Empty : tP.n, "lvl", tP == null ? string.Empty : tP.l.ToString());
		}

		/// <summary> type=login enters the world (creating the character with the nickname the first time); type=agree signs the terms </summary>
		private Ans Login(string _uid, int _server, NameValueCollection _q)
		{
			Account tAcc = AccountOf(_uid);
			World tWorld = state.servers.Find(w => w.i == _server);
			if (tAcc == null || tWorld == null || tWorld.o == "2" || tWorld.f == "4")
			{
				throw new Refuse(tWorld != null && !string.IsNullOrEmpty(tWorld.t) ? tWorld.t : "このワールドには入れません");
			}
			if (_q["type"] == "agree")
			{
				tAcc.agreed = true;
				return A("stat", string.Empty, "dNeedSignUserAgreement", false);
			}
			Player tP = PlayerOf(_uid, _server);
			if (tP == null)
			{
				string tNick = (_q["nickname"] ?? string.Empty).Trim();
				if (tNick.Length == 0 || tNick.Length > 16)
				{
					throw new Refuse("名前は1～16文字で入力してください");
				}
				if (state.players.Exists(p => p.server == _server && p.n == tNick))
				{
					int tNo = 2;
					while (state.players.Exists(p => p.server == _server && p.n == tNick + tNo)) tNo++;
					throw new Refuse("この名前は既に使われています", A("nickname", tNick + tNo));
				}
				tP = Copy(state.newPlayer);
				tP.uid = _uid;
				tP.server = _server;
				tP.n = tNick;
				foreach (Unit tUnit in tP.units) tUnit.id = NextId();
				state.players.Add(tP);
			}
			tAcc.last = _server;
			return A("dNeedSignUserAgreement", !tAcc.agreed, "dPlayerName", tP.n);
		}

		/// <summary> the home answer: guide progress (done steps), the sign-in record (RDSignin reads nothing: empty) and the player's data </summary>
		private Ans Home(Player _p, NameValueCollection _q)
		{
			foreach (string tKey in new[] { "mac", "os", "ptype", "imei" })
			{
				_p.device[tKey] = _q[tKey] ?? string.Empty;
			}
			Ans tAns = A("guide", _p.guide, "signin", new Ans(), "stat", string.Empty,
				"dCsb", A("s", 0), "dGhostMap", A("isshow", 1, "isopen", GhostLeft() > 0 ? 1 : 0), "dActivityNews", A("ts", state.news));
			foreach (Gacha tG in state.gachas)
			{
				tAns[tG.kind == "rank" ? "dRankGacha" : tG.kind == "fever" ? "dFevergacha" : "dPlusGacha"] = GachaData(_p, tG);
			}
			return Add(Add(tAns, Cub(_p)), Pets(_p));
		}

		#region player data

		private static int ExpMax(int _l) { return _l * 100; }

		/// <summary> dCub and dCtb: the player's role data </summary>
		private Ans Cub(Player _p)
		{
			int tLvl = _p.gi == 0 ? 0 : _p.m;
			return A("dCub", A("i", _p.uid, "n", _p.n, "l", _p.l, "e", _p.exp + "/" + ExpMax(_p.l), "p", _p.power + "/" + (50 + _p.l),
				"t", 300, "g", _p.g, "s", _p.s, "img", _p.img, "v", _p.v, "guildlvl", tLvl, "cbfa", _p.cbfa), "dCtb", A("guildlvl", tLvl));
		}

		/// <summary> dCub plus the owned units (dPetTest: the defence team first, in its saved order, the leader first), runes (dRune) and items ("bag") </summary>
		private Ans Pets(Player _p)
		{
			return Add(Cub(_p), A("dPetTest", A("slot", _p.slot, "unitList", _p.units.OrderBy(u => (uint)_p.defense.IndexOf(u.id)).Select(u => UnitData(_p, u)).ToList()), "bag", _p.items.Select(i => A("id", I(i.Key), "count", i.Value)).ToList(),
				"dRune", A("runeList", _p.runes.Select(r => A("id", r.id, "quality", r.quality, "salePrice", r.salePrice, "runeIdx", r.id % 100, "runeSet", r.id / 100 % 100)).ToList())));
		}

		/// <summary> an owned unit as answered: defence tells whether it is in the player's defence team </summary>
		private static Ans UnitData(Player _p, Unit _u)
		{
			return A("id", _u.id, "kindId", _u.kindId, "lv", _u.lv, "star", _u.star, "sell", _u.sell, "defence", _p.defense.Contains(_u.id));
		}

		/// <summary> gives an award: _flag is the award kind (AWARD_FLAG: 1 token .. 12 rune, 10 xp, 11 vip xp), _id its item/unit/rune id </summary>
		private void Grant(Player _p, int _flag, int _id, int _num)
		{
			switch (_flag)
			{
				case 2: _p.pvpPower += _num; break;
				case 3: _p.gf += _num; break;
				case 4: _p.power += _num; break;
				case 5: _p.g += _num; break;
				case 6: _p.s += _num; break;
				case 7:
					for (int i = 0; i < _num; i++) _p.units.Add(new Unit { id = NextId(), kindId = _id });
					break;
				case 12: _p.runes.Add(new Rune { id = _id, quality = _num }); break;
				case 10:
					_p.exp += _num;
					while (_p.exp >= ExpMax(_p.l)) { _p.exp -= ExpMax(_p.l); _p.l++; }
					break;
				case 11: _p.v += _num; break;
				default:
					int tHad;
					_p.items.TryGetValue(_id.ToString(), out tHad);
					_p.items[_id.ToString()] = tHad + _num;
					break;
			}
		}

		/// <summary> takes gold (s) or gems (g); refuses when there is too little </summary>
		private static void Pay(Player _p, int _gold, int _gems)
		{
			if (_p.s < _gold) throw new Refuse("ゴールドが足りません");
			if (_p.g < _gems) throw new Refuse("宝石が足りません");
			_p.s -= _gold;
			_p.g -= _gems;
		}

		#endregion
	}
}
