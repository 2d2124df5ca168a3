/*
 * Plain data holder nesting one board record of string and integer fields, including three-part
 * code, URL and version groups; it has no logic.
 */
using UnityEngine; 
namespace com.rg.RgOne
{
	public class NoticeConfig
	{
		public RDBoard board;
		public class RDBoard
		{
			public string top;
			public string mes;
			public string url;
			public int hid;
			public int ipacode;
			public string ipaurl;
			public string ipaver;
			public int apkcode;
			public string apkurl;
			public string apkver;
		}
	}
}
