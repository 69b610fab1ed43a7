/*
 * A message text together with the ids of the users who should receive it.
 */
using System;

namespace RALNOZA.Base.Model.Dto;

public class MsgDto
{
    public Guid[] UserIds { get; set; }
    
    public string Message { get; set; }
}
