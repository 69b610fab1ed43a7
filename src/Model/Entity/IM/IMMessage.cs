using Microsoft.EntityFrameworkCore;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity.IM
{
    /// <summary>
    /// IM消息
    /// </summary>
    [Table("IMMessage")]
    public class IMMessage : BaseEntity
    {
        /// <summary>
        /// 消息内容类型
        /// </summary>
        public MsgType MsgType { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        [MaxLength(8000)]
        public string MsgBody { get; set; }

        /// <summary>
        /// 发送方
        /// </summary>
        public FromUser FromUser { get; set; }

        /// <summary>
        /// 接收方
        /// </summary>
        public ToUser ToUser { get; set; }

        /// <summary>
        /// 会话ID
        /// 用于排重,方便查询会话记录
        /// </summary>
        [MaxLength(36)]
        public string MsgKey { get; set; }
        /// <summary>
        /// 是否存在未读消息
        /// </summary>
        public bool UnreadMsg { get; set; }

        #region 忽略
        /// <summary>
        /// 创建人
        /// </summary>
        [NotMapped]
        public override Guid? CreatorId { get => base.CreatorId; set => base.CreatorId = value; }

        /// <summary>
        /// 修改人
        /// </summary>
        [NotMapped]
        public override Guid? LastModifierId { get => base.LastModifierId; set => base.LastModifierId = value; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [NotMapped]
        public override DateTime? LastModificationTime { get => base.LastModificationTime; set => base.LastModificationTime = value; }
        #endregion
    }

    /// <summary>
    /// Sender side of an IMMessage. As an owned type, ImId is stored as a column of the IMMessage
    /// row and indexed for lookups by sender. IMUser is NotMapped and stays null after loading
    /// unless set.
    /// </summary>
    [Owned]
    [Index(new string[] { nameof(ImId)})]
    public class FromUser: IIMUserV2
    {
        /// <summary>
        /// IM聊天信息
        /// </summary>
        [NotMapped]
        public IMUser IMUser { get; set; }

        /// <summary>
        /// 聊天用户账号
        /// </summary>
        public string ImId { get; set; }
    }

    /// <summary>
    /// Receiver side, with the same shape as FromUser. Only ImId is persisted and indexed. IMUser
    /// is NotMapped and has to be attached after the message is read.
    /// </summary>
    [Owned]
    [Index(new string[] { nameof(ImId) })]
    public class ToUser : IIMUserV2
    {
        /// <summary>
        /// IM聊天信息
        /// </summary>
        [NotMapped]
        public IMUser IMUser { get; set; }

        /// <summary>
        /// 聊天用户账号
        /// </summary>
        public string ImId { get; set; }
    }
}
