using System;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 用户权限角色
    /// </summary>
    public class UserRoles
    {
        /// <summary>
        /// 用户ID
        /// 固定类型 为了方便统一基本 Org_ID roles_id
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 角色ID
        /// </summary>
        public Guid RoleId { get; set; }
        /// <summary>
        /// 租户ID
        /// 固定类型 为了方便统一基本 Org_ID roles_id
        /// </summary>
        public Guid? TenantId { get; set; }
    }
}
