using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 相关企业信息
    /// </summary>
    [Owned]
    public class CompanyInfo
    {
        /// <summary>
        /// 企业全称
        /// </summary>
        [MaxLength(256)]
        public string FullName { get; set; }
        /// <summary>
        /// 统一社会信用代码
        /// </summary>
        [MaxLength(256)]
        public string CreditCode { get; set; }
        /// <summary>
        /// 工商登记日期
        /// </summary>
        [MaxLength(256)]
        public string BusinessDate { get; set; }
        /// <summary>
        /// 所属行业
        /// </summary>
        [MaxLength(256)]
        public string Industry { get; set; }
        /// <summary>
        /// 经营范围
        /// </summary>
        [MaxLength(512)]
        public string Range { get; set; }
    }
}
