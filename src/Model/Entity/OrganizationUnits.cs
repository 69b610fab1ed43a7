/*
 * Models a tree of organization units. Each unit may point to a Parent through ParentId and lists
 * its child units in InverseParent. It also carries role and user link collections, together with
 * soft-delete, tenant and concurrency fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RALNOZA.Utils;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// （OrganizationUnits）实体类
    /// </summary>
    public class OrganizationUnits : FullEntity
    {
        /// <summary>
        /// Starts every collection as an empty HashSet, so callers can add children or links
        /// without checking for null.
        /// </summary>
        public OrganizationUnits()
        {
            InverseParent = new HashSet<OrganizationUnits>();
			OrganizationUnitRoles = new HashSet<OrganizationUnitRoles>();
			UserOrganizationUnits = new HashSet<UserOrganizationUnits>();
        }

        public string ExtraProperties { get; set; }

        public string ConcurrencyStamp { get; set; }

        public bool? IsDeleted { get; set; }

        public Guid? DeleterId { get; set; }

        public DateTime? DeletionTime { get; set; }

        public Guid? TenantId { get; set; }

        public Guid? ParentId { get; set; }

        public string Code { get; set; }

        public string DisplayName { get; set; }

        public virtual OrganizationUnits Parent { get; set; }

        public virtual ICollection<OrganizationUnits> InverseParent { get; set; }

        public virtual ICollection<OrganizationUnitRoles> OrganizationUnitRoles { get; set; }

        public virtual ICollection<UserOrganizationUnits> UserOrganizationUnits { get; set; }

    }
}
