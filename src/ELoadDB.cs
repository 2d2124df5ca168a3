/*
 * Attaches a component whose coroutine calls RgDataGet.InitHomeData for the given model, then
 * yields RgAsset.dbLoadComplete, logging Time.frameCount before and after that wait.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace com.rg.RgOne
{
	public class ELoadDB : MonoBehaviour
	{
		private GameObject mGo;
		private Transform mTf;
		private RgModel mData;

		public static ELoadDB Create (GameObject _go, RgModel _data)
		{
			ELoadDB c_eLoadDB = _go.AddComponent<ELoadDB> ();
			// mData must be set before Init, because StartCoroutine runs BeginLoad up to its first
			// yield immediately, and that step already reads mData.
			c_eLoadDB.mData = _data;
			c_eLoadDB.Init ();
			return c_eLoadDB;
		}

		private void Init ()
		{
			StartCoroutine (BeginLoad ());
		}

		private IEnumerator BeginLoad ()
		{
			Debug.Log ("Time.frameCount = " + Time.frameCount);
			RgDataGet.InitHomeData (mData, false, null);
			yield return RgAsset.dbLoadComplete;
			Debug.Log ("Time.frameCount22222 = " + Time.frameCount);
		}
	}
}
