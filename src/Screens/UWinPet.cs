/// <summary>
/// 式神窗口. 引导里 RuneInfo 打开式神的符文信息, 打开后回调
/// </summary>
public class UWinPet : UWin
{
	private RgContainer mRuneInfoCont;

	public void RuneInfo(MDele.MCallback _callback)
	{
		mRuneInfoCont = UtilG.Destory(mRuneInfoCont);
		mRuneInfoCont = RgCreator.CreateContainer(this, "RuneInfo");
		if (_callback != null)
		{
			_callback();
		}
	}
}
