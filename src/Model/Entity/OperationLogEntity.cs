/*
 * Records one logged operation per row: the user, an EventTitle event name, attachment text,
 * details, the provider and the caller's IP. OperationTime simply mirrors the inherited
 * CreationTime.
 */
using RALNOZA.Base.Model.Dto.Sys;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 操作日志表（OperationLog）实体类
    /// </summary>
    [Table("OperationLog")]
    public class OperationLogEntity : FullEntity, IUsers, IProviders
    {
        public Guid? UserId { get; set; }
        public EventTitle EventName { get; set; }
        [MaxLength(512)]
        public string Adnexa { get; set; }
        public string Details { get; set; }
        public Guid ProvidersId { get; set; }
        /// <summary>
        /// 操作IP
        /// </summary>
        [MaxLength(128)]
        public string OperationIp { get; set; }

        /// <summary>
        /// Not mapped to a column, so it stays null after loading until something assigns it.
        /// </summary>
        [NotMapped]
        public UsersDto User { get; set; }
        /// <summary>
        /// 操作时间 快捷设置
        /// </summary>
        [NotMapped]
        public DateTime? OperationTime { get { return CreationTime; } }
    }
}
