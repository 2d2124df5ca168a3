// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): Component and Behaviour.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		/// <summary>
		/// Setting this name leaves the GameObject's name unchanged, unlike Unity, which renames
		/// the GameObject.
		/// </summary>
		public override string name { get => gameObject?.name; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
	}

	public class Behaviour : Component
	{
		bool mEnabled = true;

		public bool enabled
		{
			get => mEnabled;
			set {
				if (mEnabled == value) return;
				mEnabled = value;
				if (this is MonoBehaviour mb && mb.mAwake && !mb.mDestroyed && gameObject.activeInHierarchy)
					mb.Call(value ? MonoBehaviour.OnEnable_ : MonoBehaviour.OnDisable_);
			}
		}

		public bool isActiveAndEnabled => mEnabled && gameObject != null && gameObject.activeInHierarchy;
	}
}
