using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity.Sys
{
    /// <summary>
    /// 角色仓库数据权限
    /// </summary>
    [Table("SysPermission")]
    public class SysPermissionEntity: IDataDictionary, IProviders
    {
        /// <summary>
        /// 表键
        /// </summary>
        [Key]
        [MaxLength(32)]
        public string Id { get; set; }

        /// <summary>
        /// 角色编号
        /// </summary>
        public Guid RoleId { get; set; }

        /// <summary>
        /// 数据编号
        /// </summary>
        public Guid DataId { get; set; }

        /// <summary>
        /// 权限属性
        /// </summary>
        [MaxLength(256)]
        public string Property { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreationTime { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(64)]
        public string Remark { get; set; }

        /// <summary>
        /// 角色名称
        /// </summary>
        [NotMapped]
        public string RoleName { get; set; }

        /// <summary>
        /// 数据名称
        /// </summary>
        [NotMapped]
        public DataDictionaryDto DataDictionary { get; set; }

        /// <summary>
        /// 子公司Id
        /// </summary>
        public Guid ProvidersId { get; set; }
    }
}
