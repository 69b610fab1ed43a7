using RALNOZA.Base.Model.Dto.Sys;
using RALNOZA.Store.Client;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 门店员工
    /// </summary>
    [Table("ReportStoreUser")]
    public class ReportStoreUser : BaseEntity, IStoreInfo, IUsers, IProviders
    {
        /// <summary>
        /// 门店Id
        /// </summary>
        public Guid? StoreId { get; set; }
        /// <summary>
        /// 员工Id
        /// </summary>
        public Guid? UserId { get; set; }
        /// <summary>
        /// 门店
        /// </summary>
        [NotMapped]
        public StoreInfo StoreInfo { get; set; }
        /// <summary>
        /// 门店员工
        /// </summary>
        [NotMapped]
        public UsersDto User { get; set; }
        /// <summary>
        /// 员工
        /// </summary>
        [NotMapped]
        public StoreUserEntity[] StoreUsers { get; set; }
        /// <summary>
        /// 员工联系方式
        /// </summary>
        [NotMapped]
        public ContactsInfo ContactsInfo { get; set; }
        /// <summary>
        /// 服务商ID
        /// </summary>
        public Guid ProvidersId { get; set; }

    }
}
