using System.Collections.Generic;

/// <summary> 新手引导 (主页应答 "guide"): 已完成的 Cf.GuideStep 值 </summary>
public class RDGuide : List<int>
{
}
