using Newtonsoft.Json;
using RALNOZA.Utils;
using System;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 外部登录信息
    /// </summary>
    public class UserLogins:IProviders
    {
        /// <summary>
        /// 登录用户ID
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 登录提供者
        /// </summary>
        public string LoginProvider { get; set; }
        /// <summary>
        /// 租户ID
        /// 固定类型 为了方便统一基本 Org_ID roles_id
        /// </summary>
        public Guid? TenantId { get; set; }
        /// <summary>
        /// 第三方系统提供者唯一key
        /// </summary>
        public string ProviderKey { get; set; }
        /// <summary>
        /// 第三方系统展示名
        /// </summary>
        public string ProviderDisplayName { get; set; }
        /// <summary>
        /// 登录用户表外键
        /// </summary>
        public virtual Users User { get; set; }

        /// <summary>
        /// 子公司Id
        /// </summary>
        public Guid ProvidersId { get; set; }
    }
}
