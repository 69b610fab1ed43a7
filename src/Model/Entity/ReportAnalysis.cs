using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 数据分析表
    /// </summary>
    [Table("ReportAnalysis")]
    public class ReportAnalysis : BaseEntity, IProviders
    {
        /// <summary>
        /// 门店Id
        /// </summary>
        public Guid StoreId { get; set; }
        /// <summary>
        /// 客户Id
        /// </summary>
        public Guid CustomerId { get; set; }
        /// <summary>
        /// 招聘人ID
        /// </summary>
        public Guid RecruiterId { get; set; }
        /// <summary>
        /// 身份证号码
        /// </summary>
        public string IdCardNo { get; set; }
        /// <summary>
        /// 日期 年-月-日
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// 分析类型
        /// </summary>
        public AnalysisTye AnalysisType { get; set; }
        /// <summary>
        /// 未参加人数
        /// </summary>
        public int NoDo { get; set; }
        /// <summary>
        /// 参加未入职
        /// </summary>
        public int DoNoEntry { get; set; }
        /// <summary>
        /// 一日内入职
        /// </summary>
        public int EntryOne { get; set; }
        /// <summary>
        /// 二日内入职
        /// </summary>
        public int EntryTwo { get; set; }
        /// <summary>
        /// 3日内入职
        /// </summary>
        public int EntryThreeUp { get; set; }
        /// <summary>
        /// 服务商ID
        /// </summary>
        public Guid ProvidersId { get; set; }
    }
}
