namespace RALNOZA.Base.Model.Dto.ReportDtos
{
    public class ReportRequest
    {
        public string Name { get; set; }
        public string JobName { get; set; }
        /// <summary>
        /// 出厂
        /// </summary>
        public int TurnFactory { get; set; }
        /// <summary>
        /// 领证
        /// </summary>
        public int ReceiveCard { get; set; }
        /// <summary>
        /// 退证
        /// </summary>
        public int RetreatCard { get; set; }
        /// <summary>
        /// 在车
        /// </summary>
        public int OnCar { get; set; }
        /// <summary>
        /// 离车
        /// </summary>
        public int NoCar { get; set; }

        public bool LockoutEnabled { get; set; }
    }
}
