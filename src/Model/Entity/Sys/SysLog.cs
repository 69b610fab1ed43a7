using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity.Sys
{
    /// <summary>
    /// 系统日志
    /// </summary>
    [Table("SysLog")]
    public class SysLog : BaseEntity
    {
        /// <summary>
        /// 用户名
        /// </summary>
        [MaxLength(4000)]
        public string Username { get; set; }

        /// <summary>
        /// 请求路径
        /// </summary>
        [MaxLength(512)]
        public string Path { get; set; }

        /// <summary>
        /// 请求类型
        /// </summary>
        [MaxLength(8)]
        public string Method { get; set; }

        /// <summary>
        /// 请求参数
        /// </summary>
        public string Params { get; set; }

        /// <summary>
        /// 授权
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 异常信息
        /// </summary>
        public string Message { get; set; }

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
}
