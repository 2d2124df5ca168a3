// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): WWW, a real GET over http(s) or a file:// read.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient sHttp = new HttpClient();
		readonly Task mTask;
		byte[] mBytes;
		string mError;

		public WWW(string url)
		{
			if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)) {
				mTask = Fetch(Route(url));
			} else if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) {
				try {
					mBytes = File.ReadAllBytes(new Uri(url).LocalPath);
				} catch (Exception) {
					mError = "Couldn't open file " + url;
				}
			} else {
				mError = "<url> malformed";
			}
		}

		// The device's network setting: with RG_SERVER set, a request for any host but this machine goes to RG_SERVER
		// (same path and query), so no run reaches the hosts that the code names.
		static string Route(string _url)
		{
			string tServer = Environment.GetEnvironmentVariable("RG_SERVER");
			Uri tUri = new Uri(_url);
			if (string.IsNullOrEmpty(tServer) || tUri.IsLoopback) return _url;
			Debug.Log("WWW: " + _url + " goes to " + tServer);
			return tServer.TrimEnd('/') + tUri.PathAndQuery;
		}

		async Task Fetch(string _url)
		{
			try {
				using (var r = await sHttp.GetAsync(_url).ConfigureAwait(false)) {
					mBytes = await r.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					if ((int)r.StatusCode >= 400) mError = (int)r.StatusCode + " " + r.ReasonPhrase;
				}
			} catch (Exception e) {
				mError = e.GetBaseException().Message;
			}
		}

		internal void WaitDone() => mTask?.Wait();

		public string error => mError;
		public string text => mBytes == null ? string.Empty : Encoding.UTF8.GetString(mBytes).TrimStart('\uFEFF');

		public Texture2D texture
		{
			get {
				var t = new Texture2D(0, 0);
				t.LoadImage(mBytes);
				return t;
			}
		}

		public void Dispose() => mBytes = null;

		public static string EscapeURL(string s) => Uri.EscapeDataString(s);
		public static string UnEscapeURL(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));
	}
}
