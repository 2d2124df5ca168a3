/// <summary>
/// 下载/读取数据库的进度: 说明文字和百分比. 登录后 UAccount 显示它, 读完后 RemoveDownload
/// </summary>
public class UAsset : RgContainer
{
	private RgContainer mDownloadCont;
	private RgLabel mDescLabel;
	private RgLabel mProgressLabel;

	public void Init(UMain _uMain)
	{
		// Depth 60 sits below ULoading (90) and the network layer (100).
		SetPanel(false).depth = 60;
		mDownloadCont = RgCreator.CreateContainer(this, "mDownloadCont", 0, -250);
		mDescLabel = RgCreator.CreateText(mDownloadCont, string.Empty, 0, 30, 2, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
		mProgressLabel = RgCreator.CreateText(mDownloadCont, "0%", 0, 0, 2, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
		// Starts hidden until a caller uses SetShow(true).
		SetShow(false);
	}

	public void SetShow(bool _show)
	{
		active = _show;
	}

	public void UpdateProgress(float _percent)
	{
		if (mProgressLabel != null)
		{
			// The cast truncates, so 99.9 is shown as 99%.
			mProgressLabel.Text = (int)_percent + "%";
		}
	}

	public void UpdateProgressDesc(string _desc)
	{
		if (mDescLabel != null)
		{
			mDescLabel.Text = _desc;
		}
	}

	public void RemoveDownload()
	{
		mDownloadCont = UtilG.Destory(mDownloadCont);
		// Nulling the labels makes later UpdateProgress and UpdateProgressDesc calls do nothing.
		mDescLabel = null;
		mProgressLabel = null;
	}
}
