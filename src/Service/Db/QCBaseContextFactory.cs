using FreeRedis;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using RALNOZA.Utils;
using System;

namespace RALNOZA.Base.Service.Db
{
    /// <summary>
    /// 供EF工具(dotnet ef)创建上下文,配置取自appsettings.json
    /// </summary>
    public class QCBaseContextFactory : IDesignTimeDbContextFactory<QCBaseContext>
    {
        public QCBaseContext CreateDbContext(string[] args)
        {
            IConfiguration configuration = new ConfigurationBuilder()
                .SetBasePath(AppContext.BaseDirectory)
                .AddJsonFile("appsettings.json")
                .Build();
            var options = new DbContextOptionsBuilder<QCBaseContext>()
                .UseSqlServer(configuration.GetConnectionString("Default"))
                .Options;
            return new QCBaseContext(options, new LoginUser(), configuration, new RedisClient(configuration["Redis"]));
        }
    }
}
