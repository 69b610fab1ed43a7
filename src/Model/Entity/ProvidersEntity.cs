using System.ComponentModel.DataAnnotations.Schema;
using RALNOZA.Utils;

namespace RALNOZA.Base.Model.Entity
{
	/// <summary>
	/// 服务商实体基类
	/// </summary>
	[Table("Providers")]
	public  class ProvidersEntity : FullEntity
	{
		/// <summary>
		/// 服务商信息
		/// </summary>
		public ProvidersInfo ProvidersInfo { get; set; }
		/// <summary>
		/// 金融信息
		/// </summary>
		public FinanceInfo FinanceInfo { get; set; }
		/// <summary>
		/// 公司信息
		/// </summary>
		public CompanyInfo CompanyInfo { get; set; }
		/// <summary>
		/// 启用标记
		/// </summary>
		public EnableType Enable { get; set; }  = EnableType.Start;
	}
}
