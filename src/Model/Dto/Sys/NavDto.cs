/*
 * Navigation payload: menu entities, permission strings, and the role's field-level permissions.
 */
using RALNOZA.Base.Model.Entity.Sys;
using System.Collections.Generic;

namespace RALNOZA.Base.Model.Dto.Sys;

public class NavDto
{
    public List<SysMenuEntity> MenuList { get; set; }
    public List<string> Permissions { get; set; }

    /// <summary>
    /// 角色的字段权限
    /// </summary>
    public string[] FiledsPermissions { get; set; }
}
