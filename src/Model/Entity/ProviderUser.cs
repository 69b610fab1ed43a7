using System;
using RALNOZA.Utils;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using RALNOZA.Base.Model.Dto.Sys;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 服务商用户
    /// </summary>
    [Table("ProviderUser")]
    public class ProviderUser:BaseEntity,IProviders,IUsers
    {
        /// <summary>
        /// 服务商ID
        /// </summary>
        public Guid ProvidersId { get; set; }
        /// <summary>
        /// 员工ID
        /// </summary>
        public Guid? UserId { get; set; }
        /// <summary>
        /// 企业微信员工Id
        /// </summary>
        [MaxLength(256)]
        public string QyWxUserId { get; set; }
        /// <summary>
        /// 员工信息
        /// </summary>
        [NotMapped]
        public UsersDto User { get; set; }
    }
}
