/*
 * Records that a named permission is granted to the provider identified by ProviderName and
 * ProviderKey, optionally within a tenant.
 */
using System;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// （PermissionGrants）实体类
    /// </summary>
    public class PermissionGrants
    {
        public Guid Id { get; set; }

        public Guid? TenantId { get; set; }

        public string Name { get; set; }

        public string ProviderName { get; set; }

        public string ProviderKey { get; set; }
    }
}
