/*
 * Builds a holder GameObject under a UI container, and later a child model object with an
 * Animator. Get only creates and places the holder (position, rotation, optional UI layer,
 * visibility) and stores the unit and scale. Create calls Get and then loads the model at once. A
 * caller of Get sets delayFrameLoad and initCallBack and then calls Load. Load starts a coroutine
 * that waits that many frames before it loads the model. Dispose destroys the holder, which takes
 * the model with it.
 */
using System;
using System.Collections;
using UnityEngine;
using com.rg.RgOne;

/// <summary>
/// 界面上展示的式神模型 (布阵, 召唤, 觉醒...). Create 立即载入模型, Get 等调用 Load 后
/// 再过 delayFrameLoad 帧载入, 载入后调用 initCallBack
/// </summary>
public class EPreFightUnit : MonoBehaviour
{
	public GameObject go;
	public Transform tf;
	public GameObject mModelGo;
	public RDUnit mRDUnit;
	public int delayFrameLoad;
	public Action initCallBack;
	private float mScale = 1f;

	public static EPreFightUnit Create(Vector3 _rot, UWin _win, RgContainer _parent, RDUnit _unit, bool _isUI, float _x = 0, int _y = 0, int _z = 0,
		float _scale = 1f, bool _isShow = true, bool _isDrag = false, bool _hasShadow = true)
	{
		EPreFightUnit tUnit = Get(_rot, _win, _parent, _unit, _isUI, _x, _y, _z, _scale, _isShow);
		// The model loads here, so an initCallBack assigned after Create returns never runs.
		tUnit.LoadModel();
		return tUnit;
	}

	public static EPreFightUnit Get(Vector3 _rot, UWin _win, RgContainer _parent, RDUnit _unit, bool _isUI, float _x = 0, int _y = 0, int _z = 0,
		float _scale = 1f, bool _isShow = true)
	{
		GameObject tGo = new GameObject("PreFightUnit_" + _unit.id);
		tGo.transform.SetParent(_parent.tf, false);
		tGo.transform.localPosition = new Vector3(_x, _y, _z);
		tGo.transform.localEulerAngles = _rot;
		EPreFightUnit tUnit = tGo.AddComponent<EPreFightUnit>();
		tUnit.go = tGo;
		tUnit.tf = tGo.transform;
		tUnit.mRDUnit = _unit;
		tUnit.mScale = _scale;
		if (_isUI)
		{
			UtilG.SetTreeLayer(tUnit.tf, "Layer_UI");
		}
		tGo.SetActive(_isShow);
		return tUnit;
	}

	public void Load()
	{
		StartCoroutine(DelayLoad());
	}

	private IEnumerator DelayLoad()
	{
		for (int i = 0; i < delayFrameLoad; i++)
		{
			// Each yield waits one frame. With delayFrameLoad 0 the loop is skipped, and the model
			// loads inside the StartCoroutine call itself.
			yield return null;
		}
		LoadModel();
	}

	private void LoadModel()
	{
		mModelGo = new GameObject("Model_" + mRDUnit.id);
		mModelGo.transform.SetParent(tf, false);
		mModelGo.transform.localScale = Vector3.one * mScale;
		mModelGo.AddComponent<Animator>();
		if (initCallBack != null)
		{
			initCallBack();
		}
	}

	/// <summary> 待机动作 </summary>
	public void SetIdleAnim()
	{
		if (mModelGo != null)
		{
			mModelGo.GetComponent<Animator>().Play("idle");
		}
	}

	public void Dispose()
	{
		Destroy(go);
	}
}
