/*
 * Describes a role owned by a provider, with a tenant, name and normalized name, flags for
 * default, static and public roles, and a concurrency stamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using RALNOZA.Utils;

namespace RALNOZA.Base.Model.Entity
{
    public class Roles: IProviders
    {
        public Roles()
        {

        }
        /// <summary>
        /// Builds a preset role from a GUID string. Guid.Parse throws FormatException for a
        /// malformed id. Name copies normalizedName, and the id text doubles as ConcurrencyStamp.
        /// ProvidersId stays Guid.Empty, and IsDefault and IsPublic stay false.
        /// </summary>
        public Roles(string id, string normalizedName, bool isStatic)
        {
            Id = Guid.Parse(id);
            NormalizedName = normalizedName;
            IsStatic = isStatic;
            Name = normalizedName;
            ConcurrencyStamp = id;
        }

        /// <summary>
        /// 角色ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 扩展属性
        /// </summary>
        public string ExtraProperties { get; set; }

        /// <summary>
        /// 并发标记
        /// </summary>
        public string ConcurrencyStamp { get; set; }

        public Guid? TenantId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 规范化名称
        /// </summary>
        public string NormalizedName { get; set; }

        public bool IsDefault { get; set; }

        public bool IsStatic { get; set; }

        public bool IsPublic { get; set; }

        public Guid ProvidersId { get; set; }
    }
}
