using Newtonsoft.Json;
using RALNOZA.Base.Model.Dto.Sys;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 线索人员
    /// </summary>
    [Table("ClueUsers")]
   public class ClueUserEntity: FullEntity, IProviders, IUsers
    {
        /// <summary>
        /// 门店ID
        /// </summary>
        public Guid? StoreId { get; set; }
        /// <summary>
        /// 服务商ID
        /// </summary>
        [JsonIgnore]
        public Guid ProvidersId { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid? UserId { get; set; }
        /// <summary>
        /// 线索Id
        /// </summary>
        public Guid ClueId { get; set; }
        /// <summary>
        /// 员工
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public UsersDto User { get; set; }
        /// <summary>
        /// 员工名称
        /// </summary>
        [NotMapped]
        public string UserName => User?.Surname;
        /// <summary>
        /// 门店名称
        /// </summary>
        [NotMapped]
        public string StoreName { get; set; }
    }
}
