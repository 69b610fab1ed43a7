/*
 * Stores one tag per user row, with an owned TagInfo whose Type decides how the stored string is
 * read back. The modifier overrides are NotMapped and JsonIgnore, so they are neither stored nor
 * serialized. Callers write TagInfo._Content, which goes to the Info_Content column, and read the
 * typed Content.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using RALNOZA.Utils;
using RALNOZA.Utils.Model;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 特征标签
    /// </summary>
    [Table("UserTag")]
    public class UserTag : BaseEntity, IProviders
    {
        /// <summary>
        /// 用户编号
        /// </summary>
        [MaxLength(36)]
        public string UserId { get; set; }


        /// <summary>
        /// 标签
        /// </summary>
        public TagInfo Info { get; set; }

        #region 忽略

        /// <summary>
        /// 修改人
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public override Guid? LastModifierId { get => base.LastModifierId; set => base.LastModifierId = value; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public override DateTime? LastModificationTime { get => base.LastModificationTime; set => base.LastModificationTime = value; }
        #endregion

        /// <summary>
        /// 子公司Id
        /// </summary>
        public Guid ProvidersId { get; set; }
    }

    /// <summary>
    /// Owned by UserTag, so its columns live in the UserTag table. _Content is hidden from JSON,
    /// and Content serializes the converted value instead.
    /// </summary>
    [Owned]
    public class TagInfo
    {
        /// <summary>
        /// 类型
        /// </summary>
        public TagType Type { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        [MaxLength(256)]
        [JsonIgnore]
        [Column("Info_Content")]
        public string _Content { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        [NotMapped]
        public object Content
        {
            get
            {
                switch (Type)
                {
                    // Convert.ToInt32 turns a null _Content into 0 and throws FormatException on
                    // non-numeric text.
                    case TagType.OnTheJobNumber:
                        return (TagOnTheJobNumber)Convert.ToInt32(this._Content);
                    // Returns the enum name, e.g. "2" becomes the name of TagSource value 2, or
                    // "2" if that value is undefined.
                    case TagType.Source:
                        return ((TagSource)Convert.ToInt32(this._Content)).ToString();
                    case TagType.BlackIdCardNo:
                        return this._Content.ToObject<IdCardNoCustomer>();
                    case TagType.BlackIdCardNoStatus:
                        return this._Content.ToObject<IdCardNoStatusDto>();
                    case TagType.BlackIdCardNoMsg:
                        // Falls back to the raw text when deserialization yields null.
                        IdCardNoMsgDto model = this._Content.ToObject<IdCardNoMsgDto>();
                        return model != null ? model.Msg : this._Content;
                    // Formats a count, e.g. "5" becomes 报名5次.
                    case TagType.SignUpCount:
                        return $"报名{this._Content}次";
                    // Any other type returns the raw string unchanged.
                    default:
                        return this._Content;
                }
            }
        }
    }
}
