// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): renderer, animator, collider, camera, audio as holders.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material[] materials { get; set; } = new Material[0];
		public Material[] sharedMaterials { get => materials; set => materials = value; }
		public Material material { get => materials.Length > 0 ? materials[0] : null; set => materials = new[] { value }; }
		public Material sharedMaterial { get => material; set => material = value; }
	}

	// nothing animates here
	public class Animator : Behaviour
	{
		public float speed { get; set; } = 1f;
		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; }
	}

	public class Camera : Behaviour
	{
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
	}

	// no sound here: nothing ever plays
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool isPlaying => false;
		public void Play() { }
		public void Pause() { }
		public void Stop() { }
	}
}
