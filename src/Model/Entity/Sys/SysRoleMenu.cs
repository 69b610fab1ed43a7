using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity.Sys
{
    /// <summary>
    /// 角色菜单
    /// </summary>
    [Table("SysRoleMenu")]
    public class SysRoleMenu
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
        /// 菜单编号
        /// </summary>
        [MaxLength(32)]
        public string MenuId { get; set; }
    }
}
