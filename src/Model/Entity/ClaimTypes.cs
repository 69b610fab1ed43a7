/*
 * Describes a claim type record with a name, flags for required and static, an optional regular
 * expression with its description, and an integer value type, on top of FullEntity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using RALNOZA.Utils;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// （ClaimTypes）实体类
    /// </summary>
    public class ClaimTypes : FullEntity
    {
        public string ExtraProperties { get; set; }

        public string ConcurrencyStamp { get; set; }

        public string Name { get; set; }

        public bool Required { get; set; }

        public bool IsStatic { get; set; }

        public string Regex { get; set; }

        public string RegexDescription { get; set; }

        public string Description { get; set; }

        public int ValueType { get; set; }
    }
}
