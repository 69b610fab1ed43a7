using RALNOZA.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace RALNOZA.Base.Model.Entity.Employee
{
    /// <summary>
    /// 档案事件
    /// </summary>
    [Index(new string[] { nameof(IdCardNo), nameof(EventType),nameof(CreationTime) })]
    [Table("EmployeeEvent")]
    public class EmployeeEvent : IIdCard, IProviders
    {
        /// <summary>
        /// 档案编号
        /// </summary>
        [Key]
        public Guid Id { get; set; }
        /// <summary>
        /// 员工编号
        /// </summary>
        public Guid? UserId { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        [MaxLength(20)]
        public string IdCardNo { get; set; }
        /// <summary>
        /// 事件表名
        /// </summary>
        [MaxLength(64)]
        public string EventTable { get; set; }

        /// <summary>
        /// 事件表Id
        /// </summary>
        [MaxLength(36)]
        public string EventId { get; set; }

        /// <summary>
        /// 事件类型
        /// </summary>
        public EventType EventType { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreationTime { get; set; }

        /// <summary>
        /// json
        /// 操作扩展信息
        /// </summary>
        [JsonIgnore]
        public string Extend { get; set; }
        /// <summary>
        /// 操作扩展信息
        /// </summary>
        [JsonProperty("extend")]
        [NotMapped]
        public Dictionary<string, string> ExtendDto => Extend?.ToObject<Dictionary<string, string>>();

        /// <summary>
        /// 事件说明
        /// </summary>
        [NotMapped]
        public string EventTypeStr => EventType.ToString();

        /// <summary>
        /// 身份证
        /// </summary>
        [NotMapped]
        public IdCard Card { get; set; }

        /// <summary>
        /// 子公司Id
        /// </summary>
        public Guid ProvidersId { get; set; }
    }
}
