/*
 * Links a role to an organization unit, recording when and by whom the link was created, plus an
 * optional tenant.
 */
using System;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// （OrganizationUnitRoles）实体类
    /// </summary>
    public class OrganizationUnitRoles
    {
        public Guid RoleId { get; set; }

        public Guid OrganizationUnitId { get; set; }

        public DateTime CreationTime { get; set; }

        public Guid? CreatorId { get; set; }

        public Guid? TenantId { get; set; }
    }
}
