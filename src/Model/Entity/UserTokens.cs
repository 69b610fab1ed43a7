using System;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 记住用户浏览器登录信息
    /// </summary>
    public class UserTokens
    {
        /// <summary>
        /// 用户 Ke'y
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 登录提供者
        /// </summary>
        public string LoginProvider { get; set; }
        /// <summary>
        /// 令牌名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 租户关联
        /// 固定类型 为了方便统一基本 Org_ID roles_id
        /// </summary>
        public Guid? TenantId { get; set; }
        /// <summary>
        /// 令牌值
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 导航表
        /// </summary>
        public virtual Users User { get; set; }
    }
}
