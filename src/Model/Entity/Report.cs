using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using RALNOZA.Base.Model.Dto.Sys;
using RALNOZA.Store.Client;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Model.Entity
{
	/// <summary>
	/// 数据统计
	/// </summary>
	[Table("Report")]
	[Index(new string[] { "StoreId", "CustomerId", "UserId", "JobName", "Date" })]
	public class Report : BaseEntity, ICustomer, IStoreInfo, IStoreUser,IProviders
	{
		/// <summary>
		/// 门店ID
		/// </summary>
		public Guid? StoreId { get; set; }
		/// <summary>
		/// 门店名称
		/// </summary>
		[NotMapped]
		public string StoreName => StoreInfo?.Name;
		/// <summary>
		/// 组织ID
		/// </summary>
		public Guid? PartId { get; set; }
		/// <summary>
		/// 组织名称
		/// </summary>
		public string PartName { get; set; }
		/// <summary>
		/// 员工ID
		/// </summary>
		public Guid? UserId { get; set; }
		/// <summary>
		/// 员工名称
		/// </summary>
		[NotMapped]
		public string UserName => StoreUserInfo?.Name;
		/// <summary>
		/// 日期
		/// </summary>
		public DateTime Date { get; set; }
		/// <summary>
		/// 职位名
		/// </summary>
		[MaxLength(200)]
		public string JobName { get; set; }
		/// <summary>
		/// 事件类型   参加 10   入职   20    离职  30  流失 40   流失召回   50
		/// </summary>
		public EventType EventType { get; set; }
		
		/// <summary>
		/// 补贴类型（拉取补贴，绩效补贴，基础补贴）
		/// </summary>
		public SalaryType SalaryType { get; set; }
		/// <summary>
		/// 数量
		/// </summary>
		public int Count { get; set; }
		/// <summary>
		/// 客户ID
		/// </summary>
		public Guid? CustomerId { get; set; }
		/// <summary>
		/// 服务商ID
		/// </summary>
		public Guid ProvidersId { get; set; }
		/// <summary>
		/// 片区Id
		/// </summary>
		[NotMapped]
		
		public Guid? AreaId => StoreInfo?.AreaId;
		/// <summary>
		/// 合同类型
		/// </summary>
		public ContractType? ContractType { get; set; }
		/// <summary>
		/// 客户名称
		/// </summary>
		[NotMapped]
		public string CustomerName => Customer?.Name;
		/// <summary>
		/// 门店信息
		/// </summary>
		[NotMapped]
		[JsonIgnore]
		public StoreInfo StoreInfo { get; set; }
		/// <summary>
		/// 客户信息
		/// </summary>
		[NotMapped]
		[JsonIgnore]
		public CustomerDto Customer { get; set; }
		/// <summary>
		/// 门店员工Id
		/// </summary>
		[NotMapped]
		[JsonIgnore]
		public Guid StoreUserId { get => UserId??Guid.Empty;
			set { } }
		/// <summary>
		/// 门店员工信息
		/// </summary>
		[NotMapped]
		[JsonIgnore]
		public StoreUserInfo StoreUserInfo { get; set; }
		/// <summary>
		/// 员工
		/// </summary>
		[NotMapped]
		public StoreUserEntity[] StoreUsers { get; set; }
		/// <summary>
		/// 员工联系方式
		/// </summary>
		[NotMapped]
		public ContactsInfo ContactsInfo { get; set; }
	}
}
