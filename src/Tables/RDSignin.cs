/// <summary> 签到 (主页应答 "signin"); 读取它的签到界面不在本工程中 </summary>
public class RDSignin
{
}
