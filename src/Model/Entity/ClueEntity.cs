using RALNOZA.Store.Client;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 线索表
    /// </summary>
    [Table("Clues")]
    public class ClueEntity : FullEntity, IProviders
    {
        /// <summary>
        /// 线索信息
        /// </summary>
        public ClueInfo ClueInfo { get; set; }
        /// <summary>
        /// 服务商
        /// </summary>
        public Guid ProvidersId { get; set; }
        /// <summary>
        /// 员工Id：归属
        /// </summary>
        public Guid? StaffId { get; set; }
        /// <summary>
        /// 线索归属关系
        /// </summary>
        [NotMapped]
        public ClueUserEntity[] ClueUser { get; set; }

      
    }
}
