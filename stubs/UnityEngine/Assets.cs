// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): art and sound assets as plain holders.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		internal Texture2D() { }

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		// nothing is decoded: only the size is read from a PNG or JPEG header
		public bool LoadImage(byte[] data)
		{
			int w = 0, h = 0;
			if (data != null && data.Length > 24 && data[0] == 0x89 && data[1] == 'P') {
				w = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
				h = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			} else if (data != null && data.Length > 4 && data[0] == 0xFF && data[1] == 0xD8) {
				for (int i = 2; i + 8 < data.Length && data[i] == 0xFF; i += 2 + (data[i + 2] << 8 | data[i + 3])) {
					int m = data[i + 1];
					if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC) {
						h = data[i + 5] << 8 | data[i + 6];
						w = data[i + 7] << 8 | data[i + 8];
						break;
					}
				}
			}
			width = w;
			height = h;
			return w > 0;
		}
	}

	public class Shader : Object
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> mProps = new Dictionary<string, object>();

		public Shader shader { get; }
		public void SetColor(string name, Color value) => mProps[name] = value;
		public void SetFloat(string name, float value) => mProps[name] = value;
		public float GetFloat(string name) => mProps.TryGetValue(name, out var v) ? (float)v : 0f;
	}

	public enum FontStyle { Bold }

	public struct LayerMask
	{
		static readonly List<string> sNames = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

		// no project layer table here: a name not seen before gets the next free layer
		public static int NameToLayer(string layerName)
		{
			if (string.IsNullOrEmpty(layerName)) return -1;
			int i = sNames.IndexOf(layerName);
			if (i < 0) {
				i = sNames.Count;
				sNames.Add(layerName);
			}
			return i;
		}
	}
}
