using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 服务商查询
    /// </summary>
    public class ProvidersParam: IPage
    {
        /// <summary>
        /// 服务商ID
        /// </summary>
        public Guid? Id { get; set; }
        /// <summary>
        /// 服务商编码
        /// </summary>
        public string Coding { get; set; }
        /// <summary>
        /// 服务商名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 启用/禁用
        /// </summary>
        public EnableType? Enable { get; set; }
        /// <summary>
        /// 服务商类型
        /// </summary>
        public Utils.ProvidersType? Type { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int MaxResultCount { get; set; }
        /// <summary>
        /// 跳过条数
        /// </summary>
        public int SkipCount { get; set; }
    }
}
