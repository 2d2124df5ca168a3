// Stand-in for the game's server: the account server (member.php), the game worlds (world.php) and the notice board
// (notice), over HTTP GET on 127.0.0.1, state in memory seeded from seed.json.
// Request: <path>?act=<request name>&<the request's own parameters>[&uid=..&token=..]; world URLs (from the server list)
// carry s=<world id>; "action" requests name their sub-command in key=. Session: uid and token from the login answer.
// Answer: one JSON object. Top-level keys are the client's Dt field names ("dCub", "dMailAward", ...) holding objects
// with the Dt types' field names, plus "error" (a refused request, the message to show) and "stat" (a message to show).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using LitJson;
using Ans = System.Collections.Generic.Dictionary<string, object>;

namespace RgServer
{
	public partial class GameServer
	{
		public State state;
		/// <summary> seconds added to the clock (tests move time with it) </summary>
		public int timeShift;
		public string baseUrl = "http://127.0.0.1:0";
		private readonly Dictionary<string, string> mTokens = new Dictionary<string, string>();
		private readonly Dictionary<string, Func<Player, NameValueCollection, Ans>> mWorld;
		private readonly long mStart = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		private HttpListener mListener;

		private class Refuse : Exception { public Ans extra; public Refuse(string _msg, Ans _extra = null) : base(_msg) { extra = _extra; } }

		/// <summary> _seed: a seed file path or the seed JSON itself; null reads seed.json beside the program </summary>
		public GameServer(string _seed = null)
		{
			string tText = _seed ?? Path.Combine(AppContext.BaseDirectory, "seed.json");
			state = JsonMapper.ToObject<State>(tText.TrimStart().StartsWith("{") ? tText : File.ReadAllText(tText));
			mWorld = WorldHandlers();
			foreach (KeyValuePair<string, Func<Player, NameValueCollection, Ans>> tPair in GuildHandlers())
			{
				mWorld.Add(tPair.Key, tPair.Value);
			}
		}

		/// <summary> serves on 127.0.0.1:_port (0: a free port; baseUrl tells which) </summary>
		public void Start(int _port = 0)
		{
			if (_port == 0)
			{
				TcpListener tFree = new TcpListener(IPAddress.Loopback, 0);
				tFree.Start();
				_port = ((IPEndPoint)tFree.LocalEndpoint).Port;
				tFree.Stop();
			}
			baseUrl = "http://127.0.0.1:" + _port;
			mListener = new HttpListener();
			mListener.Prefixes.Add(baseUrl + "/");
			mListener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			if (mListener != null)
			{
				mListener.Close();
				mListener = null;
			}
		}

		private void Serve()
		{
			HttpListener tListener = mListener;
			while (tListener.IsListening)
			{
				HttpListenerContext tCtx;
				try { tCtx = tListener.GetContext(); } catch (Exception) { return; }
				byte[] tBody = Encoding.UTF8.GetBytes(Request(tCtx.Request.Url.PathAndQuery));
				tCtx.Response.ContentType = "application/json; charset=utf-8";
				tCtx.Response.OutputStream.Write(tBody, 0, tBody.Length);
				tCtx.Response.Close();
			}
		}

		/// <summary> answers one request ("/world.php?s=1&act=mail&a=2&uid=..&token=..") with its JSON </summary>
		public string Request(string _pathAndQuery)
		{
			int tMark = _pathAndQuery.IndexOf('?');
			string tPath = tMark < 0 ? _pathAndQuery : _pathAndQuery.Substring(0, tMark);
			NameValueCollection tQuery = HttpUtility.ParseQueryString(tMark < 0 ? string.Empty : _pathAndQuery.Substring(tMark + 1));
			Ans tAns;
			lock (state)
			{
				try
				{
					if (tPath.EndsWith("/notice") || tPath.EndsWith(".txt"))
					{
						// no board: the notice file is empty
						if (state.notice == null) return string.Empty;
						tAns = A("board", state.notice);
					}
					else if (tPath.EndsWith("/member.php"))
					{
						tAns = Member(tQuery["act"] ?? string.Empty, tQuery);
					}
					else if (tPath.EndsWith("/world.php"))
					{
						tAns = World(tQuery);
					}
					else
					{
						throw new Refuse("unknown path " + tPath);
					}
				}
				catch (Exception e)
				{
					tAns = (e as Refuse)?.extra ?? new Ans();
					tAns["error"] = e.Message;
				}
			}
			return JsonMapper.ToJson(tAns);
		}

		private Ans World(NameValueCollection _q)
		{
			string tUid;
			if (_q["token"] == null || !mTokens.TryGetValue(_q["token"], out tUid) || tUid != _q["uid"])
			{
				throw new Refuse("ログインしてください");
			}
			int tServer = I(_q["s"]);
			string tName = _q["act"] == "action" ? _q["key"] : _q["act"];
			if (tName == "login")
			{
				return Login(tUid, tServer, _q);
			}
			Player tPlayer = PlayerOf(tUid, tServer);
			Func<Player, NameValueCollection, Ans> tDo;
			if (tPlayer == null || tName == null || !mWorld.TryGetValue(tName, out tDo))
			{
				throw new Refuse(tPlayer == null ? "キャラクターがありません" : "unknown request " + tName);
			}
			return tDo(tPlayer, _q);
		}

		#region state helpers (also for tests)

		public Account AccountOf(string _uid) { return state.accounts.Find(a => a.uid == _uid); }
		public Player PlayerOf(string _uid, int _server) { return state.players.Find(p => p.uid == _uid && p.server == _server); }
		public List<Mail> MailsOf(Player _p) { return state.mails.Where(m => m.uid == _p.uid).ToList(); }
		public Guild GuildOf(Player _p) { return state.guilds.Find(g => g.gi == _p.gi && _p.gi != 0); }
		public List<Player> MembersOf(Guild _g) { return state.players.Where(p => p.gi == _g.gi && _g.gi != 0).OrderByDescending(p => p.m).ToList(); }

		public int Now() { return (int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - mStart) + timeShift; }

		#endregion

		private int NextId() { return ++state.nextId; }

		private static int I(string _s) { int t; return int.TryParse(_s, out t) ? t : 0; }

		private static Ans A(params object[] _kv)
		{
			Ans tAns = new Ans();
			for (int i = 0; i + 1 < _kv.Length; i += 2)
			{
				tAns[(string)_kv[i]] = _kv[i + 1];
			}
			return tAns;
		}

		/// <summary> answer _a plus the keys of _more </summary>
		private static Ans Add(Ans _a, Ans _more)
		{
			foreach (KeyValuePair<string, object> tPair in _more)
			{
				_a[tPair.Key] = tPair.Value;
			}
			return _a;
		}

		private static T Copy<T>(T _o) { return JsonMapper.ToObject<T>(JsonMapper.ToJson(_o)); }
	}
}
