// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): UIBasicSprite, UISprite, UITexture.
using UnityEngine;

public abstract class UIBasicSprite : UIWidget {
	public enum Type { Sliced, Filled }
	public enum FillDirection { Horizontal }

	float mFillAmount = 1f;
	public Type type;
	public FillDirection fillDirection;
	public Vector4 border;

	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UISprite : UIBasicSprite {
	public string spriteName;
}

public class UITexture : UIBasicSprite {
	public Texture mainTexture;
}
