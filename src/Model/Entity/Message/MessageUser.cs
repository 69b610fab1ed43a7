using Microsoft.EntityFrameworkCore;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity.Message
{
    /// <summary>
    /// 消息用户
    /// </summary>
    [Table("MessageUser")]
    [Index(new string[] { nameof(UserId), nameof(PlatformId) })]
    public class MessageUser : FullEntity
    {
        /// <summary>
        /// 平台账户编号
        /// </summary>
        [MaxLength(80)]
        public string PlatformId { get; set; }

        /// <summary>
        /// 用户平台
        /// </summary>
        public PlatformType Platform { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// 用户来源
        /// </summary>
        public From UserFrom { get; set; }
    }
}
