using Microsoft.EntityFrameworkCore;
using RALNOZA.Store.Client;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity.Employee
{
    /// <summary>
    /// 员工标签
    /// </summary>
    [Table("IDCardNo")]
    public class IDCardNo : FullEntity, IFansStoreUser, IProviders
    {
        /// <summary>
        /// 档案信息
        /// </summary>
        public IdCard IdCard { get; set; }

        /// <summary>
        /// 员工关注门店
        /// </summary>
        [NotMapped]
        public FansStoreUserDto[] FollowUps { get; set; }

        /// <summary>
        /// 标签-工牌号
        /// </summary>
        [NotMapped]
        public TagOnTheJobNumber? TagOnTheJobNumber { get; set; }

        /// <summary>
        /// 标签-来源
        /// </summary>
        [NotMapped]
        public TagSource? TagSource { get; set; }

        /// <summary>
        /// 创建人名称
        /// </summary>
        [NotMapped]
        public string CreateName { get; set; }
        /// <summary>
        /// 表Id
        /// </summary>
        [NotMapped]
        public string IdCardNoId { get => IdCard?.IdCardNo; set { } }
        /// <summary>
        /// 子公司Id
        /// </summary>
        public Guid ProvidersId { get; set; }
    }

    /// <summary>
    /// 身份证来源
    /// </summary>
    [Owned]
    public class IdCardInfo : RALNOZA.Utils.IdCard
    {
    }
}
