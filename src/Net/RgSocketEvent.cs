/// <summary>
/// 长连接事件: 事件回调的类型 (只在 using 别名中出现; 本客户端的请求都走 HTTP, 见 RgNetwork)
/// </summary>
public class RgSocketEvent
{
	public class MDele { }

	public class UDele { }

	public class iDele { }
}
