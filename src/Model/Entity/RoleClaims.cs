/*
 * Stores one claim type and value attached to a role, with the RoleId key and a Role navigation
 * property.
 */
using System;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// （RoleClaims）实体类
    /// </summary>
    public class RoleClaims
    {
        public Guid Id { get; set; }

        public Guid? TenantId { get; set; }

        public string ClaimType { get; set; }

        public string ClaimValue { get; set; }

        public Guid RoleId { get; set; }

        public virtual Roles Role { get; set; }
    }
}
