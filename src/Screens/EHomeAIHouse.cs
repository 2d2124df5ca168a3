/*
 * Creates the container for one home building under the scene root. Under it sits an empty Model
 * child for the building's model. Only the magic shop also gets an icon object, switched by
 * MagicShopUpdateIcon.
 */
using UnityEngine;
using com.rg.RgOne;

/// <summary>
/// 主城里的一座建筑: 容器 cont 下挂模型 mModelTf 和魔法屋的新商品图标
/// </summary>
public class EHomeAIHouse
{
	/// <summary> 建筑容器 (3D: 可以直接设朝向) </summary>
	public class Cont : RgContainer
	{
		public Cont(string _name) : base(_name) { }

		public void SetRot(Quaternion _rot, bool _local)
		{
			// _local picks rotation relative to the parent; otherwise the rotation is set in world
			// space.
			if (_local) tf.localRotation = _rot;
			else tf.rotation = _rot;
		}
	}

	public Cont cont;
	public Transform mModelTf;
	private GameObject mMagicShopIcon;

	public EHomeAIHouse(Cf.BuildEnum _build, Transform _parent, Vector3 _pos)
	{
		cont = new Cont("House_" + _build);
		cont.tf.SetParent(_parent, false);
		cont.tf.localPosition = _pos;
		mModelTf = new GameObject("Model").transform;
		mModelTf.SetParent(cont.tf, false);
		if (_build == Cf.BuildEnum.MagicShop)
		{
			mMagicShopIcon = new GameObject("MagicShopIcon");
			mMagicShopIcon.transform.SetParent(cont.tf, false);
		}
	}

	/// <summary> 魔法屋有新商品时在建筑上显示图标 </summary>
	public void MagicShopUpdateIcon(bool _show)
	{
		// Other buildings have no icon, so for them the call does nothing.
		if (mMagicShopIcon != null)
		{
			mMagicShopIcon.SetActive(_show);
		}
	}
}
