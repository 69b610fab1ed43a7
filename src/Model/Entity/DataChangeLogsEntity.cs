/*
 * Models change-log rows whose per-field old and new values are stored as one JSON string in Logs
 * and exposed as LogInfo arrays through converting properties. Both getters return null when Logs
 * is null or empty and otherwise deserialize it on each read. The entity's setter ignores empty
 * input and keeps the previous Logs, while the DTO's setter throws instead.
 */
using Newtonsoft.Json;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 数据变更日志表
    /// </summary>
    [Table("DataChangeLogs")]
    public class DataChangeLogsEntity : FullEntity
    {
        /// <summary>
        /// 变更人名
        /// </summary>
        [MaxLength(64)]
        public string UserName { get; set; }
        /// <summary>
        /// 数据ID
        /// </summary>
        [MaxLength(64)]
        public string DataId { get; set; }
        /// <summary>
        /// 变更日志
        /// </summary>
        [JsonIgnore]
        [MaxLength(4000)]
        public string Logs { get; set; }
        /// <summary>
        /// 日志转换实体
        /// </summary>
        [NotMapped]
        public LogInfo[] LogInfos
        {
            get
            {
                // Null or empty Logs yields null rather than an empty array.
                if (string.IsNullOrEmpty(Logs)) { return null; }
                return Logs.ToObject<LogInfo[]>();
            }
            set
            {
                // When the array is null or empty, Logs keeps its old value, so a stored log
                // cannot be cleared through this property.
                if (!value.IsNullOrEmpty())
                {
                    Logs = value.ToJson();
                }
            }
        }
    }
    /// <summary>
    /// 变更日志传输实体
    /// </summary>
    public class DataChangeLogsDto:KeyEntity
    {
        public string UserName { get; set; }
        public string DataId { get; set; }
        /// <summary>
        /// The setter is protected, so outside code can fill Logs only through LogInfos, which
        /// serializes the array to JSON.
        /// </summary>
        [JsonIgnore]
        public string Logs { get; protected set; }
        /// <summary>
        /// 日志转换实体
        /// </summary>
        public LogInfo[] LogInfos
        {
            get
            {
                if (string.IsNullOrEmpty(Logs)) { return null; }
                return Logs.ToObject<LogInfo[]>();
            }
            set
            {
                // Unlike the entity, the DTO rejects empty input with an exception instead of
                // silently keeping the old value.
                if (value.IsNullOrEmpty())
                {
                    throw new ArgumentNullException("参数不能为空");
                }
                Logs = value.ToJson();
            }
        }
    }
    /// <summary>
    /// 变更日志实体
    /// </summary>
    public class LogInfo
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 变更前数据
        /// </summary>
        public string OldValue { get; set; }
        /// <summary>
        /// 变更后数据
        /// </summary>
        public string NewValue { get; set; }
    }
}
