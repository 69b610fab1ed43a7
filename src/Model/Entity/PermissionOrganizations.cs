/*
 * Associates a user with a named entry and optional organization and organization-user ids, on top
 * of the FullEntity base.
 */
using System;
using System.ComponentModel.DataAnnotations;
using RALNOZA.Utils;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 权限组织实体信息
    /// </summary>
    public class PermissionOrganizations : FullEntity
    {
        public Guid UserId { get; set; }

        public string Name { get; set; }

        public Guid? OrganizationId { get; set; }

        public Guid? OrganizationUserId { get; set; }
    }
}
