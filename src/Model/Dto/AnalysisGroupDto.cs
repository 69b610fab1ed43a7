using Newtonsoft.Json.Linq;
using RALNOZA.Base.Model.Dto.Employee;
using RALNOZA.Store.Client;
using RALNOZA.Utils;
using System;

namespace RALNOZA.Base.Model.Dto
{
    /// <summary>
    /// 统计分组
    /// </summary>
    public class AnalysisGroupDto : IAreaInfo, IStoreInfo, IStoreUser, ICustomer
    {
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime? Date { get; set; }
        /// <summary>
        /// 区域编号
        /// </summary>
        public Guid? AreaId { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        public Guid? StoreId { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        public Guid? UserId { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        public Guid? CustomerId { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 区域名称
        /// </summary>
        public string AreaName => AreaInfo?.Name;

        /// <summary>
        /// 门店名称
        /// </summary>
        public string StoreName => StoreInfo?.Name;

        /// <summary>
        /// 员工名称
        /// </summary>
        public string UserName => StoreUserInfo?.Name;

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName => Customer?.Name;

        /// <summary>
        /// 自定义属性
        /// </summary>
        public int MyProperty { get; set; }

        /// <summary>
        /// 区域
        /// </summary>
        public AreaInfo AreaInfo { get; set; }

        /// <summary>
        /// 门店
        /// </summary>
        public StoreInfo StoreInfo { get; set; }

        /// <summary>
        /// 联系人信息
        /// </summary>
        public ContactsInfo ContactsInfo { get; set; }

        /// <summary>
        /// 门店员工
        /// </summary>
        public StoreUserEntity[] StoreUsers { get; set; }
        /// <summary>
        /// 客户
        /// </summary>
        public CustomerDto Customer { get; set; }

        /// <summary>
        /// 员工编号
        /// </summary>
        public Guid StoreUserId { get; set; }

        /// <summary>
        /// 员工
        /// </summary>
        public StoreUserInfo StoreUserInfo { get; set; }
    }
}
