/*
 * Flat export row for blacklist records, where each property's DisplayName attribute supplies its
 * caption, and statuses and flags are already plain text.
 */
using System;
using System.ComponentModel;

namespace RALNOZA.Base.Model.Dto;

/// <summary>
/// 黑名单导出
/// </summary>
public class BlackExport
{
    [DisplayName("黑名单姓名")]
    public string Name { get; set; }

    [DisplayName("性别")]
    public string Sex { get; set; }

    [DisplayName("身份证号码")]
    public string IdCardNo { get; set; }

    [DisplayName("申请原因")]
    public string Reason { get; set; }

    [DisplayName("审核状态")]
    public string AuditStatus { get; set; }

    [DisplayName("申请人")]
    public string Applier { get; set; }

    /// <summary>
    /// The only non-string column, so how the apply time is formatted depends on whatever renders
    /// the row.
    /// </summary>
    [DisplayName("申请时间")]
    public DateTime ApplyTime { get; set; }

    [DisplayName("是否需要审核")]
    public string NeedAudit { get; set; }

    [DisplayName("状态")]
    public string Status { get; set; }

    [DisplayName("来源")]
    public string Source { get; set; }
}
