using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using RALNOZA.Base.Model.Entity.Employee;
using RALNOZA.Utils;

namespace RALNOZA.Base.Model.Entity.Employee
{
    /// <summary>
    /// 员工银行卡
    /// </summary>
    [Table("EmployeeBankCard")]
    [Index(new string[] { nameof(IDCardNo), nameof(BankCard) })]
    public class EmployeeBankCard : FullEntity,IProviders
    {
        /// <summary>
        /// 姓名
        /// </summary>
        [MaxLength(50)]
        public string UserName { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        [MaxLength(20)]
        public string IDCardNo { get; set; }
        /// <summary>
        /// 员工
        /// </summary>
        public Guid? EmployeeId { get; set; }
        /// <summary>
        /// 银行编码
        /// </summary>
        [MaxLength(20)]
        public string BankCode { get; set; }
        /// <summary>
        /// 银行名称
        /// </summary>
        [MaxLength(50)]
        public string BankName { get; set; }
        /// <summary>
        /// 银行卡号
        /// </summary>
        [MaxLength(50)]
        public string BankCard { get; set; }
        /// <summary>
        /// 银行卡类型
        /// </summary>
        [MaxLength(10)]
        public string CardType { get; set; }
        /// <summary>
        /// 银行卡类型名称
        /// </summary>
        [MaxLength(20)]
        public string CardTypeName { get; set; }
        /// <summary>
        /// 请求证件
        /// </summary>
        [MaxLength(256)]
        public string PhotoPath { get; set; }
        /// <summary>
        /// 是否工资卡
        /// </summary>
        public bool SalaryCard { get; set; }
        /// <summary>
        /// 是否接入中 大数据系统审核认证状态
        /// </summary>
        public BankStatusType? Status { get; set; }
        /// <summary>
        /// 开户行
        /// </summary>
        [MaxLength(50)]
        public string AccountBank { get; set; }
        /// <summary>
        /// 开户省市
        /// </summary>
        [MaxLength(20)]
        public string AccountCity { get; set; }

        /// <summary>
        /// 子公司Id
        /// </summary>
        public Guid ProvidersId { get; set; }


        /// <summary>
        /// 信息来源
        /// </summary>
        public EmployeeExtendSource? Source { get; set; }

        #region inline
        /// <summary>
        /// 登录人编号
        /// </summary>
        [NotMapped]
        public Guid LoginId { get; set; }

        /// <summary>
        /// 只添加不修改
        /// </summary>
        [NotMapped]
        public bool AutoBind { get; set; }
        #endregion
    }
}
