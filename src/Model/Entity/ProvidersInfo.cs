using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 服务商信息
    /// </summary>
    [Owned]
    [Index(new string[] { "Coding", "Name" })]
    public class ProvidersInfo
    {
        /// <summary>
        /// 服务商编码
        /// </summary>
        [MaxLength(100)]
        public string Coding { get; set; }
        /// <summary>
        /// 服务商名称
        /// </summary>
        [MaxLength(100)]
        public string Name { get; set; }
        /// <summary>
        /// 服务商全名
        /// </summary>
        [MaxLength(200)]
        public string FullName { get; set; }
        /// <summary>
        /// 服务商类型
        /// </summary>
        public Utils.ProvidersType? Type { get; set; }
        /// <summary>
        /// 省
        /// </summary>
        [MaxLength(64)]
        public string ProvinceName { get; set; }
        /// <summary>
        /// 市
        /// </summary>
        [MaxLength(64)]
        public string CityName { get; set; }
        /// <summary>
        /// 区
        /// </summary>
        [MaxLength(64)]
        public string AreaName { get; set; }
        /// <summary>
        /// 详细地址
        /// </summary>
        [MaxLength(200)]
        public string DetailAddress { get; set; }
        /// <summary>
        /// 负责人
        /// </summary>
        [MaxLength(64)]
        public string UserName { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        [MaxLength(11)]
        public string Phone { get; set; }
        /// <summary>
        /// 后台账号
        /// </summary>
        [MaxLength(64)]
        public string Account { get; set; }
        /// <summary>
        /// 后台密码
        /// </summary>
        [MaxLength(256)]
        public string Password { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(512)]
        public string Remark { get; set; }
        /// <summary>
        /// 图标
        /// </summary>
        [MaxLength(256)]
        public string Icon { get; set; }
    }
}
