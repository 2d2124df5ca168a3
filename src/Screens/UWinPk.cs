/// <summary>
/// 竞技窗口. style: 1 PVP, 2 PVC, 3 PVPB; OpenPVPPart 打开对应的分页
/// </summary>
public class UWinPk : UWin
{
	public int style = 1;
	private RgContainer mPartCont;

	public void OpenPVPPart(int _style)
	{
		style = _style;
		mPartCont = UtilG.Destory(mPartCont);
		mPartCont = RgCreator.CreateContainer(this, "PVPPart_" + _style);
	}
}
