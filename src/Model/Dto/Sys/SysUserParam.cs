/*
 * Paged user query filters (creator, nullable lock flag, user name, and id and role id lists) sit
 * alongside UsersDto, a compact user summary.
 */
using System;
using Newtonsoft.Json;
using RALNOZA.Utils;

namespace RALNOZA.Base.Model.Dto.Sys;

public class SysUserParam : PageParam
{
    /// <summary>
    /// 创建人
    /// </summary>
    public string CreateUserId { get; set; } = null;

    /// <summary>
    /// 是否锁定
    /// </summary>
    public bool? lockoutEnabled { get; set; }

    /// <summary>
    /// 用户名
    /// </summary>
    public string UserName { get; set; }
    
    public Guid[] Ids { get; set; }
    
    public Guid[] RoleIds { get; set; }
}

public class UsersDto
{
    /// <summary>
    /// Newtonsoft maps this property to the JSON key phoneNumber for both reading and writing.
    /// </summary>
    [JsonProperty("phoneNumber")]
    public string Mobile { get; set; }
    public string Name { get; set; }
    public string Surname { get; set; }
    public Guid Id { get; set; }
    public string Avatar { get; set; }
}
