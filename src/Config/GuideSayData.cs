/// <summary>
/// 一句引导对白 (lang.json 的 "guide" 行)
/// </summary>
public class GuideSayData
{
	public int leftId;
	public int rightId;
	public string sayStr;
	public string soundName;
	//false 左侧说话，true 右侧说话
	public bool whoSay;
	public int leftFaceId;
	public int rightFaceId;
	public bool isLeftTween;
	public bool isRightTween;
}

/// <summary>
/// 引导场景中的一句话
/// </summary>
public class Say
{
	public string content;
	public string sound;
	public com.rg.RgOne.UGuide.Scene.SayKind sayKind;
	public string effect;
	public string action;
	public string leftFace;
	public string rightFace;
}

/// <summary>
/// 表情图及其位置
/// </summary>
public class FaceInfo
{
	public string mTextureName = string.Empty;
	public float mX;
	public float mY;
}
