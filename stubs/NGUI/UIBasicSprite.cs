// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): UIBasicSprite, UISprite, UITexture.
using UnityEngine;

public abstract class UIBasicSprite : UIWidget {
	public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
	public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }
	public enum Flip { Nothing, Horizontally, Vertically, Both }

	float mFillAmount = 1f;
	public Type type;
	public FillDirection fillDirection;
	public Flip flip;
	public bool invert;
	public Vector4 border;

	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UISprite : UIBasicSprite {
	public INGUIAtlas atlas;
	public string spriteName;
}

public class UITexture : UIBasicSprite {
	public Texture mainTexture;
	public Material material;
	public Shader shader;
}

// atlas and font: names only (no art)
public interface INGUIAtlas {}
public class UIAtlas : MonoBehaviour, INGUIAtlas {}
public class UIFont : MonoBehaviour {}
