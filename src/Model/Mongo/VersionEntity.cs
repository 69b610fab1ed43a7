using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using System;

namespace RALNOZA.Base.Model.Mongo
{
    /// <summary>
    /// 版本
    /// </summary>
    public class VersionEntity
    {

        /// <summary>
        /// id
        /// </summary>
        [BsonRepresentation(BsonType.String)]
        [BsonId]
        public string Id { get; set; }
        /// <summary>
        /// 资源地址
        /// </summary>
        public string ResourceUrl { get; set; }
        /// <summary>
        /// 资源版本
        /// </summary>
        public string ResourceVersion { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 安装包版本
        /// </summary>
        public string ApkVersion { get; set; }
        /// <summary>
        /// 安装包地址
        /// </summary>
        public string ApkUrl { get; set; }
    }
}
