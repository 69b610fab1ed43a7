/*
 * Describes a blacklist entry: a person's name, optional gender and ID number, optional source, a
 * history of BlackOperation entries, and audit and user details.
 */
using RALNOZA.Base.Model.Entity.Sys;
using RALNOZA.Utils;
using System;

namespace RALNOZA.Base.Model.Dto;

public class BlackInfoDto : IIdCard
{
    public string Name { get; set; }

    public Gender? Gender { get; set; }

    public string IdCardNo { get; set; }

    public BlackSource? Source { get; set; }

    public BlackOperation[] Records { get; set; }
    
    public AuditInfo AuditInfo { get; set; }
    
    public BlackUserInfo BlackUserInfo { get; set; }

    /// <summary>
    /// Newtonsoft JSON skips this property both ways, so it is never sent to or bound from clients.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public IdCard Card { get; set; }
}

public class BlackOperation
{
    public BlackOperateType OperateType{ get; set; }
    
    public string Reason { get; set; }
    
    public string Operator { get; set; }
    
    public DateTime OperationTime { get; set; }
}
