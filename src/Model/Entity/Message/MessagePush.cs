using Microsoft.EntityFrameworkCore;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity.Message
{
    /// <summary>
    /// 消息推送记录
    /// </summary>
    [Table("MessagePush")]
    public class MessagePush: BaseEntity
    {
        /// <summary>
        /// 消息内容
        /// </summary>
        [MaxLength(8000)]
        public string MsgBody { get; set; }

        /// <summary>
        /// 接收方
        /// </summary>
        public ToMsgUser To { get; set; }

        /// <summary>
        /// 推送平台
        /// </summary>
        public string Platform { get; set; }
    }

    /// <summary>
    /// 消息中的接收方
    /// 方便排重索引
    /// </summary>
    [Owned]
    [Index(new string[] { nameof(UserId), nameof(PlatformId) })]
    public class ToMsgUser : IPlatformUser
    {
        /// <summary>
        /// 平台账户编号
        /// </summary>
        public string PlatformId { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// 用户
        /// </summary>
        [NotMapped]
        public MessageUser User { get; set; }
    }
}
