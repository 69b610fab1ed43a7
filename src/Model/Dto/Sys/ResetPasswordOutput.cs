namespace RALNOZA.Base.Model.Dto.Sys;

/// <summary>
/// 校验验证码返回值
/// </summary>
public class ResetPasswordOutput
{
    /// <summary>
    /// 是否校验成功
    /// </summary>
    public bool CanLogin { get; set; }

    /// <summary>
    /// 用户名
    /// </summary>
    public string UserName { get; set; }
}
