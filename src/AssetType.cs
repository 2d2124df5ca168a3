/// <summary>
/// 游戏资源类型
/// </summary>
public enum AssetType
{
    /// <summary>
    /// 未定义
    /// </summary>
    Undefined = 0,
    /// <summary>
    /// UIAtlas
    /// </summary>
    UIAtlas = 1,
    /// <summary>
    /// UITexture
    /// </summary>
    UITexture = 2,
    /// <summary>
    /// 模型-Go（model_table）
    /// </summary>
    ModelGo = 3,
    /// <summary>
    /// 模型-Tex（model_texture）
    /// </summary>
    ModelTex = 4,
    /// <summary>
    /// 模型-Anim
    /// </summary>
    ModelAnim = 5,
    /// <summary>
    /// 特效
    /// </summary>
    Particle = 6,
    /// <summary>
    /// 音效
    /// </summary>
    Sound = 7,
    /// <summary>
    /// 场景
    /// </summary>
    Scene = 8,
    /// <summary>
    /// 场景贴图
    /// </summary>
    SceneTex = 9,
    /// <summary>
    /// 数据库文件
    /// </summary>
    DB = 10,
    /// <summary>
    /// 语言文件
    /// </summary>
    Language = 11,
    /// <summary>
    /// 视频文件
    /// </summary>
    Video = 12,
}
