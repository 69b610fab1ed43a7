/*
 * Paged role query filtered by role name and the creating user's id.
 */
using RALNOZA.Utils;

namespace RALNOZA.Base.Model.Dto.Sys;

public class SysRoleParam : PageParam
{
    public string RoleName { get; set; }

    public string CreateUserId { get; set; }
}
