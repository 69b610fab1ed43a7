using RALNOZA.Base.Model.Dto.Sys;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// nfc身份证
    /// </summary>
    [Table("NfcIdNo")]
    public class NfcIdNo : BaseEntity,IUsers
    {
        /// <summary>
        /// 身份证号码
        /// </summary>
        [MaxLength(64)]
        public string Number { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid? UserId { get; set; }
        /// <summary>
        /// 最新操作机器时间
        /// </summary>
        public DateTime? LatestTime { get; set; }
        /// <summary>
        /// 用户信息
        /// </summary>
        [NotMapped]
        public UsersDto User { get; set; }
    }
}
