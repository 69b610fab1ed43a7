using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity.Sys
{
    /// <summary>
    /// 菜单
    /// </summary>
    [Table("SysMenu")]
    public class SysMenuEntity
    {
        public SysMenuEntity(string menuId, string parentId, string name, string url, string perms, MenuType type, string icon, int orderNum)
        {
            MenuId = menuId;
            ParentId = parentId;
            Name = name;
            Url = url;
            Perms = perms;
            Type = type;
            Icon = icon;
            OrderNum = orderNum;
        }

        /// <summary>
        /// 菜单编号
        /// </summary>
        [MaxLength(32)]
        public string MenuId { get; set; }

        /// <summary>
        /// 上级菜单编号,一级菜单为空
        /// </summary>
        [MaxLength(32)]
        public string ParentId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 授权(多个用逗号分隔)
        /// </summary>
        public string Perms { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public MenuType Type { get; set; }

        /// <summary>
        /// 图标
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int OrderNum { get; set; }
    }

    /// <summary>
    /// 菜单类型
    /// </summary>
    public enum MenuType
    {
        目录,
        菜单,
        按钮
    }
}
