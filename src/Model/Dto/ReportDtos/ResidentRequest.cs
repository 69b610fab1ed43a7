namespace RALNOZA.Base.Model.Dto.ReportDtos;

public class ResidentRequest
{
    public string Name { get; set; }
    public string JobName { get; set; }
    /// <summary>
    /// 在厂
    /// </summary>
    public int OnFactory { get; set; }
    /// <summary>
    /// 不在厂
    /// </summary>
    public int NoFactory { get; set; }
    /// <summary>
    /// 在入住
    /// </summary>
    public int OnAdmission { get; set; }
    /// <summary>
    /// 未入住
    /// </summary>
    public int NoOnAdmission { get; set; }
    /// <summary>
    /// 已报备
    /// </summary>
    public int OnReport { get; set; }
    /// <summary>
    /// 未报备
    /// </summary>
    public int NoReport { get; set; }
    /// <summary>
    /// 已出码
    /// </summary>
    public int ORCode { get; set; }
    /// <summary>
    /// 在职
    /// </summary>
    public int Inservice { get; set; }
    /// <summary>
    /// 离职
    /// </summary>
    public int Dimission { get; set; }
    
    public bool LockoutEnabled { get; set; }
}
