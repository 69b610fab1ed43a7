using Microsoft.EntityFrameworkCore;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity.IM
{
    /// <summary>
    /// IM中的用户
    /// </summary>
    [Index(new string[] { nameof(ImId) })]
    [Table("IMUser")]
    public class IMUser : FullEntity
    {
        /// <summary>
        /// 标记用户的账户
        /// </summary>
        [StringLength(34)]
        public string ImId { get; set; }
        /// <summary>
        /// 是否在线
        /// </summary>
        public bool Online { get; set; }
        /// <summary>
        /// 用户来源
        /// </summary>
        public From From { get; set; }

        /// <summary>
        /// IP地址
        /// </summary>
        [MaxLength(64)]
        public string Ip { get; set; }

        /// <summary>
        /// 平台
        /// </summary>
        [MaxLength(16)]
        public string Platform { get; set; }
    }
}
