using RALNOZA.Base.Model.Dto.Sys;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 客户绑定员工
    /// </summary>
    [Table("ReportCustomerUser")]
    public class ReportCustomerUser : BaseEntity, ICustomer, IUsers, IProviders
    {

        /// <summary>
        /// 员工ID
        /// </summary>
        public Guid? UserId { get; set; }

        /// <summary>
        /// 客户Id
        /// </summary>
        public Guid? CustomerId { get; set; }
        /// <summary>
        /// 员工信息
        /// </summary>
        [NotMapped]
        public UsersDto User { get; set; }
        /// <summary>
        /// 客户信息
        /// </summary>
        [NotMapped]
        public CustomerDto Customer { get; set; }
        /// <summary>
        /// 服务商ID
        /// </summary>
        public Guid ProvidersId { get; set; }
    }
}
