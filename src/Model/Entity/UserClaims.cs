/*
 * Stores one claim type and value attached to a user, with the UserId key and a User navigation
 * property.
 */
using System;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// （UserClaims）实体类
    /// </summary>
    public class UserClaims
    {
        public Guid Id { get; set; }

        public Guid? TenantId { get; set; }

        public string ClaimType { get; set; }

        public string ClaimValue { get; set; }

        public Guid UserId { get; set; }

        public virtual Users User { get; set; }
    }
}
