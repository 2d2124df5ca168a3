/*
 * Downloads one URL with Unity's WWW inside a coroutine that starts as soon as a Create overload
 * attaches the component. It then reports the result through whichever callback that overload set:
 * the string callback gets the response text, and the object callback gets the response as a
 * texture. Afterwards the request is disposed and the component removes itself, so each instance
 * serves one request.
 */
using UnityEngine;
using System;
using System.Collections;

namespace com.rg.RgOne
{
	public class EWWW : MonoBehaviour
	{
		public string url = string.Empty;
		public WWW www;
		public MCallback callback;
		public MObjCallback objCallback;
		private bool mForceRefrush;
		public delegate void MCallback (bool _bool, string _str);

		public delegate void MObjCallback (bool _bool, object _obj);

		// Use this for initialization
		private void Start ()
		{
		}
		// Update is called once per frame
		private void Update ()
		{
		}

		public static EWWW Create (GameObject _go, string _url, MCallback _callback)
		{
			EWWW c_ew = _go.AddComponent <EWWW> ();
			c_ew.url = _url;
			c_ew.callback = _callback;
			c_ew.Init ();
			return c_ew;
		}

		public static EWWW Create (GameObject _go, string _url, bool _forceRefrush, MObjCallback _objCallback)
		{
			EWWW c_ew = _go.AddComponent <EWWW> ();
			c_ew.url = _url;
			c_ew.objCallback = _objCallback;
			c_ew.mForceRefrush = _forceRefrush;
			c_ew.Init ();
			return c_ew;
		}

		private void Init ()
		{
			StartCoroutine (BeginWWW ());
		}

		private IEnumerator BeginWWW ()
		{
			if (www != null) {
				www.Dispose ();
				www = null;
			}
			string tTimeStr = string.Empty;
			// Only URLs starting with http, in any case, and with forced refresh get a suffix. For
			// example, ticks ending in 8312345 give "?v=12345", so repeated requests differ.
			if (url.StartsWith ("http", StringComparison.OrdinalIgnoreCase) && mForceRefrush) {
				tTimeStr = System.DateTime.Now.Ticks.ToString ();
				tTimeStr = "?v=" + tTimeStr.Substring (tTimeStr.Length - 5);
			}

			UtilG.Log ("url + tTimeStr = " + url + tTimeStr);
			www = new WWW (url + tTimeStr);
		
			yield return www;
			if ((!string.IsNullOrEmpty (www.error))) {
				UtilG.LogWarning ("www.error = " + www.error);
				if (callback != null) {
					callback (false, www.error);
				}
			
				if (objCallback != null) {
					objCallback (false, www.error);
				}
			} else {
				if (callback != null) {
					callback (true, www.text);
				}

				if (objCallback != null) {
					objCallback (true, www.texture);
				}
			}
			
			www.Dispose ();
			// Only this component is destroyed; the GameObject passed to Create remains.
			DestroyObject (this);
		}
	}
}
