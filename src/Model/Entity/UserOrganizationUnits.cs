using System;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 用户所属组织
    /// </summary>
    public class UserOrganizationUnits
    {
        /// <summary>
        /// 用户ID
        /// 固定类型 为了方便统一基本 Org_ID roles_id
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 组织ID
        /// </summary>
        public Guid OrganizationUnitId { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreationTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public Guid? CreatorId { get; set; }
        /// <summary>
        /// 租户ID
        /// 固定类型 为了方便统一基本 Org_ID roles_id
        /// </summary>
        public Guid? TenantId { get; set; }
        /// <summary>
        /// 组织表外键
        /// </summary>
        public virtual OrganizationUnits OrganizationUnit { get; set; }
        /// <summary>
        /// 用户表外键
        /// </summary>
        public virtual Users User { get; set; }
    }
}
