using System.Collections.Generic;

/// <summary> 文字邮件列表 </summary>
public class DNetTextMailList
{
	public List<DNetTextMailTitle> ts;
}
