using System;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 主键实体
    /// </summary>
    public class KeyEntity
    {
        /// <summary>
        /// 编号
        /// </summary>
        public Guid Id { get; set; }
    }

    /// <summary>
    /// 审计实体:创建与修改记录
    /// </summary>
    public class BaseEntity : KeyEntity
    {
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreationTime { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public virtual Guid? CreatorId { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        public virtual Guid? LastModifierId { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public virtual DateTime? LastModificationTime { get; set; }
    }

    /// <summary>
    /// 软删除实体
    /// </summary>
    public class FullEntity : BaseEntity
    {
        /// <summary>
        /// 是否已删除
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// 删除人
        /// </summary>
        public Guid? DeleterId { get; set; }

        /// <summary>
        /// 删除时间
        /// </summary>
        public DateTime? DeletionTime { get; set; }
    }
}
