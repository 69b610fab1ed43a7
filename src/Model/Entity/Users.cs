using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using RALNOZA.Base.Model.Entity.IM;
using RALNOZA.Utils;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 用户
    /// </summary>
    [Index(new string[] { "Surname", "PhoneNumber" })]
    public class Users : FullEntity, IUserRoles, IIMUser
    {
        /// <summary>
        /// 帐号
        /// </summary>
        [MaxLength(64)]
        [ChangeTracking("帐号(Account)")]
        public string Account { get; set; }

        /// <summary>
        /// 扩展
        /// </summary>
        [JsonIgnore]
        public string ExtraProperties { get; set; }

        /// <summary>
        /// 并发印章
        /// </summary>
        public string ConcurrencyStamp { get; set; }

        #region 软删除
        /// <summary>
        /// 是否已删除 
        /// </summary>
        [JsonIgnore]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// 删除人
        /// </summary>
        [JsonIgnore]
        public Guid? DeleterId { get; set; }

        /// <summary>
        /// 删除时间
        /// </summary>
        [JsonIgnore]
        public DateTime? DeletionTime { get; set; }
        #endregion

        /// <summary>
        /// 租户Id
        /// </summary>
        [JsonIgnore]
        [Obsolete("待删除")]
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 企业微信ID
        /// </summary>
        [ChangeTracking("企业微信ID")]
        public string UserName { get; set; }

        /// <summary>
        /// 姓
        /// </summary>
        [ChangeTracking("真实姓名")]
        public string Surname { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCardNo { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 邮箱是否确认
        /// </summary>
        public bool EmailConfirmed { get; set; }

        /// <summary>
        /// 密码哈希
        /// </summary>
        [JsonIgnore]
        public string PasswordHash { get; set; }

        /// <summary>
        /// 安全印章
        /// </summary>
        [JsonIgnore]
        public string SecurityStamp { get; set; }
        /// <summary>
        /// 对外联系电话
        /// </summary>
        [ChangeTracking("对外联系电话")]
        public string ExternalPhone { get; set; }
        /// <summary>
        /// 电话号码
        /// </summary>
        [ChangeTracking("帐号(PhoneNumber)")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// 手机号码是否确认
        /// </summary>
        [JsonIgnore]
        public bool PhoneNumberConfirmed { get; set; }


        /// <summary>
        /// 是否启用双重验证
        /// </summary>
        [JsonIgnore]
        public bool TwoFactorEnabled { get; set; }

        /// <summary>
        /// 锁定截至时间
        /// </summary>
        [JsonIgnore]
        public DateTimeOffset? LockoutEnd { get; set; }

        /// <summary>
        /// 锁定状态
        /// </summary>
        public bool LockoutEnabled { get; set; }

        /// <summary>
        /// 头像
        /// </summary>
        public string Avatar { get; set; }
        /// <summary>
        /// 聊天用户账号
        /// </summary>
        [MaxLength(32)]
        public string ImId { get; set; }
        /// <summary>
        /// 访问失败次数
        /// </summary>
        [DefaultValue(0)]
        public int AccessFailedCount { get; set; }

        #region inline
        /// <summary>
        /// 是否已设置密码
        /// </summary>
        [NotMapped]
        public bool PasswordStatus { get; set; }

        /// <summary>
        /// 角色Id集
        /// </summary>
        [NotMapped]
        public Guid[] RoleIdList { get; set; }

        /// <summary>
        /// 角色编号集合
        /// </summary>
        [NotMapped]
        public Guid[] RoleIds => Roles?.Select(s => s.Id).ToArray();

        /// <summary>
        /// 用户角色
        /// </summary>
        [NotMapped]
        public Roles[] Roles { get; set; }

        /// <summary>
        /// 用户权限角色
        /// </summary>
        [NotMapped]
        public UserRoles[] UserRoles { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        [NotMapped]
        public Guid UserId { get => Id; set { } }

        /// <summary>
        /// IM聊天信息
        /// </summary>
        [NotMapped]
        public IMUser IMUser { get; set; }
        /// <summary>
        /// 供应商Id
        /// </summary>
        [Obsolete("待删除,用户所在商户由ProvideUser表记录")]
        public Guid ProvidersId { get; set; }
        #endregion
        #region Redis缓存

        /// <summary>
        /// Redis对应编号
        /// </summary>
        public string CacheId => Id.ToString();

        /// <summary>
        /// 缓存属性
        /// </summary>
        public string[] CachePropertys => new string[] { "Surname", "PhoneNumber", "LockoutEnabled" };

        /// <summary>
        /// 缓存Key
        /// </summary>
        public string CacheKey => $"RALNOZA.Base.Model.Entity.Users:{CacheId}";
        #endregion
        /// <summary>
        /// 绑定企业微信状态
        /// </summary>
        [NotMapped]
        public bool BindQyWX { get; set; }

    }
}
