namespace RALNOZA.Base.Model.Dto.Employee
{
    /// <summary>
    /// 区域
    /// </summary>
    public class AreaInfo
    {
        public string Name { get; set; }
    }

    public interface IAreaInfo { }
}
