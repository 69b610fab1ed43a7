using Microsoft.EntityFrameworkCore;
using RALNOZA.Utils;
using System.ComponentModel.DataAnnotations;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 线索基础信息
    /// </summary>
    [Owned]
    public class ClueInfo
    {
        /// <summary>
        /// 姓名
        /// </summary>
        [MaxLength(125)]
        [ChangeTracking("姓名")]
        public string Name { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public Gender? Gender { get; set; }
        /// <summary>
        /// 电话号码
        /// </summary>
        [MaxLength(20)]
        [ChangeTracking("电话号码")]
        public string Phone { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        [MaxLength(125)]
        [ChangeTracking("昵称")]
        public string NickName { get; set; }
        /// <summary>
        /// 标签来源
        /// </summary>
        public TagSource TagSource { get; set; }
        /// <summary>
        /// 是否跟进
        /// </summary>
        public bool IsFollow { get; set; }
    }
}
