// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): Resources, missing art loads as a blank placeholder.
using System;

namespace UnityEngine
{
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

		// a fresh placeholder of the asked type, named after the asset; a GameObject (a prefab) is kept out of the
		// scene, never wakes, and carries the Animator a model prefab has
		public static Object Load(string path, Type systemTypeInstance)
		{
			string tName = path.Substring(path.LastIndexOf('/') + 1);
			if (systemTypeInstance != typeof(GameObject)) {
				var o = (Object)Activator.CreateInstance(systemTypeInstance, true);
				o.name = tName;
				return o;
			}
			var g = new GameObject(tName) { mAsset = true };
			EngineHost.sRoots.Remove(g);
			g.AddComponent<Animator>();
			return g;
		}
	}
}
