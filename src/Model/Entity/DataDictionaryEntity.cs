using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 字典表实体
    /// </summary>
    [Table("DataDictionary")]
    public class DataDictionaryEntity :FullEntity, IProviders
    {   
        /// <summary>
        /// 缓存主键
        /// </summary>
        [NotMapped]
        public const string CacheKey = "platform:DataDictionary:Id:";
        /// <summary>
        /// 字典类型
        /// </summary>
       public Utils.DataType DataType { get; set; }
        /// <summary>
        /// 字典类型名称
        /// </summary>
        [NotMapped]
        public string DataTypeStr => DataType.ToString();
       /// <summary>
       /// 数据展示的名称
       /// </summary>
       public string DataTitle { get; set; }
       /// <summary>
       /// 数据
       /// </summary>
       [MaxLength(64)]
       public string Data { get; set; }
       /// <summary>
       /// 值
       /// </summary>
       public int DataValue { get; set; }
       /// <summary>
       /// 备注
       /// </summary>
       public string Remark { get; set; } = "";
       /// <summary>
       /// 是否有效
       /// </summary>
       public bool? IsValid { get; set; }
       /// <summary>
       /// 创建人
       /// </summary>
       [NotMapped]
       public string CreatorName { get; set; }
       /// <summary>
       /// 是否缓存
       /// </summary>
       public bool? Cache { get; set; }

        public Guid ProvidersId { get; set; }
    }
    /// <summary>
    /// 数据字典实体
    /// 给web端使用
    /// </summary>
    public class DataDictionaryDto:KeyEntity
    {
        public DataDictionaryDto()
        {

        }

        public DataDictionaryDto(DataDictionaryEntity dataDictionaryEntity)
        {
            this.Id = dataDictionaryEntity.Id;
            this.Data = dataDictionaryEntity.Data;
            this.DataTitle = dataDictionaryEntity.DataTitle;
            this.DataValue = dataDictionaryEntity.DataValue;
            this.Remark = dataDictionaryEntity.Remark;
            this.IsValid = dataDictionaryEntity.IsValid;
            this.DataType = dataDictionaryEntity.DataType;
            this.Cache = dataDictionaryEntity.Cache;
        }
        public Guid Id { get; set; }
        /// <summary>
        /// 字典类型名称
        /// </summary>
        public string DataTypeStr => DataType.ToString();
        /// <summary>
        /// 字典类型
        /// </summary>
        public Utils.DataType DataType { get; set; }
        /// <summary>
        /// 数据展示的名称
        /// </summary>
        public string DataTitle { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public int DataValue { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool? IsValid { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// 是否缓存
        /// </summary>
        public bool? Cache { get; set; }
    }
}
