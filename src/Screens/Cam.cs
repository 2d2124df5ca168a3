/*
 * Holds the scene, UI and tree cameras as children of one Cam object and switches them on or off
 * or moves them; instance points at the latest Cam to wake. The scene camera's starting local
 * position is kept as the home view, so leaving a building restores it. Shakes run as a coroutine
 * on this component.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 摄像机: 主城/场景摄像机, 界面摄像机 cameraUI, 神树摄像机. 没有画面, 只维护它们的位置和开关
/// </summary>
public class Cam : MonoBehaviour
{
	public static Cam instance;

	public Camera cameraUI;
	private Camera mCameraScene;
	private Camera mCameraTree;
	private Vector3 mHomePos;

	public static Cam Create()
	{
		// Awake runs inside AddComponent, so instance and all three cameras exist once Create
		// returns.
		return new GameObject("Cam").AddComponent<Cam>();
	}

	private void Awake()
	{
		instance = this;
		mCameraScene = AddCamera("CameraScene");
		cameraUI = AddCamera("CameraUI");
		mCameraTree = AddCamera("CameraTree");
		mCameraTree.gameObject.SetActive(false);
		// Captured before any building move, so it always holds the home view.
		mHomePos = mCameraScene.transform.localPosition;
	}

	private Camera AddCamera(string _name)
	{
		GameObject tGo = new GameObject(_name);
		tGo.transform.SetParent(transform, false);
		return tGo.AddComponent<Camera>();
	}

	/// <summary> 进入建筑: 场景摄像机移到 _pos </summary>
	public void MoveInCameraScene(Vector3 _pos)
	{
		mCameraScene.transform.position = _pos;
	}

	/// <summary> 从建筑里退出, 场景摄像机回到主城视角 </summary>
	public void MoveOutCameraScene(bool _tween)
	{
		mCameraScene.transform.localPosition = mHomePos;
		mCameraScene.gameObject.SetActive(true);
	}

	/// <summary> 神树界面打开时用神树摄像机代替场景摄像机 </summary>
	public void TreeCamera(bool _open)
	{
		mCameraTree.gameObject.SetActive(_open);
		// The tree and scene cameras are never on together.
		mCameraScene.gameObject.SetActive(!_open);
	}

	/// <summary> 震动 _go: 在 ±_range 内抖动 _times 帧后复位 </summary>
	public void SetShakeEffectPanel(GameObject _go, float _range, float _times)
	{
		StartCoroutine(Shake(_go.transform, _range, (int)_times));
	}

	private IEnumerator Shake(Transform _tf, float _range, int _times)
	{
		Vector3 tPos = _tf.localPosition;
		for (int i = 0; i < _times; i++)
		{
			// A new random offset within ±_range of the start each frame; _times counts frames,
			// not seconds.
			_tf.localPosition = tPos + new Vector3(Random.Range(-_range, _range), Random.Range(-_range, _range), 0);
			yield return null;
		}
		// The original position is restored after the last frame.
		_tf.localPosition = tPos;
	}
}
