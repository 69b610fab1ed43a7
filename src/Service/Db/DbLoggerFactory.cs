using Microsoft.Extensions.Logging;

namespace RALNOZA.Base.Service.Db
{
    /// <summary>
    /// 数据库日志
    /// </summary>
    public static class DbLoggerFactory
    {
        /// <summary>
        /// 调试用:把EF执行的内容写到控制台
        /// </summary>
        public static readonly ILoggerFactory DebugLogFactory = LoggerFactory.Create(builder => builder.AddConsole());
    }
}
