// Stand-in for the service's shared library RALNOZA.Utils, which no package registry serves.
// It holds only the members that this repository's code uses, written from those callers.
using Newtonsoft.Json;
using System;

namespace RALNOZA.Utils
{
    /// <summary>
    /// 子公司(租户)数据
    /// </summary>
    public interface IProviders
    {
        Guid ProvidersId { get; }
    }

    /// <summary>
    /// 当前登录用户
    /// </summary>
    public class LoginUser
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public Guid ProvidersId { get; set; }
    }

    public static class AlUtils
    {
        /// <summary>
        /// 是否生产环境(ASPNETCORE_ENVIRONMENT)
        /// </summary>
        public static bool IsProduction =>
            string.Equals(Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT"), "Production", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Json文本转对象,不是该类型的Json时返回默认值
        /// </summary>
        public static T ToObject<T>(this string json)
        {
            if (string.IsNullOrEmpty(json)) { return default; }
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return default;
            }
        }

        public static string ToJson(this object value) => JsonConvert.SerializeObject(value);

        public static bool IsNullOrEmpty<T>(this T[] array) => array == null || array.Length == 0;

        /// <summary>
        /// 转整数,不是整数时为0
        /// </summary>
        public static int ObjectToInt(this object value) => int.TryParse(value?.ToString(), out int result) ? result : 0;
    }

    /// <summary>
    /// 记录属性变更,label为日志中的字段名
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ChangeTrackingAttribute : Attribute
    {
        public ChangeTrackingAttribute(string label)
        {
            Label = label;
        }

        public string Label { get; }
    }

    /// <summary>
    /// 身份证
    /// </summary>
    public class IdCard
    {
        [System.ComponentModel.DataAnnotations.MaxLength(64)]
        public string Name { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(64)]
        public string IdCardNo { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(64)]
        public string Code { get; set; }
    }

    public class PageParam { }

    public class CustomerDto
    {
        public string Name { get; set; }
    }

    public interface IPage { }
    public interface ICustomer { }
    public interface IUsers { }
    public interface IIdCard { }
    public interface IUserRoles { }
    public interface IIMUser { }
    public interface IIMUserV2 { }
    public interface IPlatformUser { }
    public interface IDataDictionary { }

    public enum EventType { Sign }
    public enum EnableType { Start }
    public enum AuditSetting { InnerAudit }
    public enum DataStatus { UnPublish }
    public enum Gender { Male, Female }
    public enum TagType { OnTheJobNumber, Source, BlackIdCardNo, BlackIdCardNoStatus, BlackIdCardNoMsg, SignUpCount }
    public enum TagSource { }
    public enum TagOnTheJobNumber { }
    public enum Source { }
    public enum SalaryType { }
    public enum ContractType { }
    public enum BlackSource { }
    public enum BlackOperateType { }
    public enum BlackAuditStatus { }
    public enum MsgType { }
    public enum From { }
    public enum PlatformType { }
    public enum EventTitle { }
    public enum AnalysisTye { }
    public enum ProvidersType { }
    public enum DataType { }
    public enum Granularity { }
    public enum FlowRateConvert { }
    public enum EntryTimesKey { }
    public enum CompareHotKey { }
    public enum RelationshipType { }
    public enum AccountNature { }
    public enum EmployeeExtendSource { }
    public enum BankStatusType { }
}
