using UnityEngine;

/// <summary> 3D 模型和特效的小工具 </summary>
public static class Util3D
{
	/// <summary>
	/// 在 _parent 下的 _pos 放一个特效(预制体 _path). _scale 小于 0 时用预制体自己的缩放,
	/// _lifeTime 小于 0 时一直存在, 否则过 _lifeTime 秒销毁; _local 为 false 时 _pos 是世界坐标.
	/// </summary>
	public static GameObject PlayParticleEffect(Transform _parent, string _path, Vector3 _pos, float _scale = -1f, float _lifeTime = -1f,
		bool _local = true)
	{
		GameObject tPrefab = Resources.Load<GameObject>(_path);
		GameObject tEffect = tPrefab != null ? (GameObject)Object.Instantiate(tPrefab) : new GameObject();
		tEffect.name = _path.Substring(_path.LastIndexOf('/') + 1);
		Transform t = tEffect.transform;
		t.SetParent(_parent, false);
		if (_local) t.localPosition = _pos;
		else t.position = _pos;
		if (_scale >= 0f) t.localScale = Vector3.one * _scale;
		if (_lifeTime >= 0f) Object.Destroy(tEffect, _lifeTime);
		return tEffect;
	}

	/// <summary> 模型在自己坐标系里的范围(它下面所有节点的位置) </summary>
	public static Bounds GetModelLocalBounds(GameObject _model)
	{
		Transform tRoot = _model.transform;
		Bounds tBounds = new Bounds(Vector3.zero, Vector3.zero);
		foreach (Transform t in _model.GetComponentsInChildren<Transform>(true))
		{
			tBounds.Encapsulate(tRoot.InverseTransformPoint(t.position));
		}
		return tBounds;
	}
}
