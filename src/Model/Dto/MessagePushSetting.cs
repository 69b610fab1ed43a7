/*
 * Push-service credentials: an app key, a master secret and target platform names.
 */
using RALNOZA.Base.Model.Entity.Sys;

namespace RALNOZA.Base.Model.Dto;

public class MessagePushSetting
{
    public string AppKey { get; set; }
    
    public string MasterSecret { get; set; }

    public string[] PushPlatform { get; set; }
}
