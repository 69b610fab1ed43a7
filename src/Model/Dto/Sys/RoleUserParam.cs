/*
 * Paged query made of role names and a free-text search term.
 */
using RALNOZA.Utils;

namespace RALNOZA.Base.Model.Dto.Sys;

public class RoleUserParam : PageParam
{
    public string[] Role { get; set; }
    
    public string Search { get; set; }
}
