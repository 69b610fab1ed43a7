/*
 * Search filter made of a name, name-or-ID-number text and an optional gender.
 */
using RALNOZA.Utils;

namespace RALNOZA.Base.Model.Dto.Sys;

public class LikeIdCardNoParam
{
    public string Name { get; set; }
    
    public string NameOrIdCardNo { get; set; }

    public Gender? Gender { get; set; }
}
