using Microsoft.EntityFrameworkCore;
using RALNOZA.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity.Sys
{
    /// <summary>
    /// 黑名单
    /// </summary>
    [Table("BlackList")]
    public class BlackList : FullEntity,IProviders
    {
        /// <summary>
        /// 申请审核信息
        /// </summary>
        public AuditInfo AuditInfo { get; set; }

        /// <summary>
        /// 黑名单员工信息
        /// </summary>
        public BlackUserInfo BlackUserInfo { get; set; }

        /// <summary>
        /// 审核人信息
        /// </summary>
        public UserInfo AuditUserInfo { get; set; }

        /// <summary>
        /// 创建人信息
        /// </summary>
        public UserInfo CreationUserInfo { get; set; }

        /// <summary>
        /// 解除信息
        /// </summary>
        public RelieveInfo RelieveInfo { get; set; }

        /// <summary>
        /// 解除人信息
        /// </summary>
        public UserInfo RelieveUserInfo { get; set; }

        /// <summary>
        /// 数据变更记录日志实体
        /// </summary>
        [NotMapped]
        public List<DataChangeLogsEntity> dataChangeLogs { get; set; }

        /// <summary>
        /// 审核时间
        /// 由LastModificationTime 复制而来
        /// </summary>
        [NotMapped]
        public DateTime? AuditTime => LastModificationTime;

        /// <summary>
        /// 子公司Id
        /// </summary>
        public Guid ProvidersId { get; set; }
    }

    /// <summary>
    /// 申请审核
    /// </summary>
    [Owned]
    public class AuditInfo
    {
        /// <summary>
        /// 审核状态
        /// </summary>
        public BlackAuditStatus? AuditStatus { get; set; }

        /// <summary>
        /// 审核意见
        /// </summary>
        [MaxLength(512)]
        public string AuditRemark { get; set; }

        /// <summary>
        /// 审核设置
        /// </summary>
        [DefaultValue(AuditSetting.InnerAudit)]
        [Required]
        public AuditSetting AuditSetting { get; set; }
    }

    /// <summary>
    /// 用户基础信息
    /// </summary>
    [Owned]
    public class UserInfo : IUsers
    {
        /// <summary>
        /// 用户编号
        /// </summary>
        public Guid? UserId { get; set; }

        /// <summary>
        /// 用户
        /// </summary>
        [NotMapped]
        public RALNOZA.Base.Model.Dto.Sys.UsersDto User { get; set; }
    }

    /// <summary>
    /// 黑名单员工
    /// </summary>
    [Owned]
    public class BlackUserInfo: IIdCard
    {
        /// <summary>
        /// 姓名
        /// </summary>
        [Required]
        [MaxLength(64)]
        [ChangeTracking("姓名")]
        public string Name { get; set; }
        /// <summary>
        /// 身份证
        /// </summary>
        [MaxLength(64)]
        [Required]
        [ChangeTracking("身份证号")]
        public string IdCardNo { get; set; }

        /// <summary>
        /// 申请原因
        /// </summary>
        [MaxLength(512)]
        [Required]
        [ChangeTracking("申请原因")]
        public string Remark { get; set; }

        /// <summary>
        /// 黑名单来源
        /// </summary>
        public BlackSource? Source { get; set; }

        /// <summary>
        /// 门店 来源门店
        /// </summary>
        public Guid? StoreId { get; set; }

        /// <summary>
        /// 身份证
        /// </summary>
        [NotMapped]
        public IdCard Card { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [NotMapped]
        public Gender? Sex { get => IdCardNo.Substring(IdCardNo.Length - 2, 1).ObjectToInt() % 2 == 0 ? Gender.Female : Gender.Male; }
    }

    /// <summary>
    /// 解除
    /// </summary>
    [Owned]
    public class RelieveInfo
    {
        /// <summary>
        /// 状态
        /// </summary>
        [Required]
        [DefaultValue(DataStatus.UnPublish)]
        public DataStatus Status { get; set; }
        /// <summary>
        /// 解除原因
        /// </summary>
        public string Reason { get; set; }
    }
}
