// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): renderer, animator, collider, camera as holders.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material[] materials { get; } = new Material[0];
	}

	// nothing animates here
	public class Animator : Behaviour
	{
		public void Play(string stateName) { }
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; }
	}

	public class Camera : Behaviour
	{
	}
}
