using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNOZA.Base.Model.Entity.Employee;
using RALNOZA.Utils;
using Microsoft.EntityFrameworkCore;

namespace RALNOZA.Base.Model.Entity.Employee
{
    /// <summary>
    /// 员工扩展信息
    /// </summary>
    [Table("EmployeeExtend")]
    [Index(new string[] { nameof(IDCardNo) })]
    public class EmployeeExtend : FullEntity,IProviders
    {
        /// <summary>
        /// 身份证号
        /// </summary>
        [MaxLength(20)]
        public string IDCardNo { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        [MaxLength(20)]
        public string Phone { get; set; }

        /// <summary>
        /// 紧急联系人关系
        /// </summary>
        public RelationshipType? Relationship { get; set; }

        /// <summary>
        /// 紧急联系人关系-自定义
        /// </summary>
        [MaxLength(20)]
        public string RelationshipName { get; set; }

        /// <summary>
        /// 紧急联系人
        /// </summary>
        [MaxLength(20)]
        public string EmergencyContact { get; set; }

        /// <summary>
        /// 紧急联系人手机
        /// </summary>
        [MaxLength(20)]
        public string EmergencyContactPhoneNumber { get; set; }

        /// <summary>
        /// 账号性质
        /// </summary>
        public AccountNature AccountNature { get; set; }

        /// <summary>
        /// QQ号
        /// </summary>
        [MaxLength(20)]
        public string QQNo { get; set; }

        /// <summary>
        /// 扩展信息来源
        /// </summary>
        public EmployeeExtendSource? Source { get; set; }

        /// <summary>
        /// 子公司Id
        /// </summary>
        public Guid ProvidersId { get; set; }

        #region inline
        /// <summary>
        /// 银行卡号
        /// </summary>
        [NotMapped]
        public string BankCard { get; set; }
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
