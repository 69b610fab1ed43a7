using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;

namespace RALNOZA.Base.Model.Entity
{
    /// <summary>
    /// 服务商金融信息
    /// </summary>
    [Owned]
    public class FinanceInfo
    {
        /// <summary>
        /// 开户行（自提取款）
        /// </summary>
        [MaxLength(256)]
        public string BankName { get; set; }
        /// <summary>
        /// 银行卡（自提取款）
        /// </summary>
        [MaxLength(64)]
        public string BankCard { get; set; }
        /// <summary>
        /// 资金联系人（运营发放/自提对账）
        /// </summary>
        [MaxLength(64)]
        public string FinanceName { get; set; }
        /// <summary>
        /// 资金联系人手机号（运营发放/自提对账）
        /// </summary>
        [MaxLength(11)]
        public string FinancePhone { get; set; }
    }
}
