using FreeRedis;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using RALNOZA.Base.Service.Db;
using RALNOZA.Utils;
using System;
using System.Collections.Generic;

namespace RALNOZA.Base.Tests
{
    /// <summary>
    /// Contexts as the back end makes them: the service's appsettings.json, a login user, a real Redis.
    /// </summary>
    internal static class TestDb
    {
        public static readonly IConfiguration Settings = new ConfigurationBuilder()
            .SetBasePath(AppContext.BaseDirectory)
            .AddJsonFile("appsettings.json")
            .Build();

        public static readonly RedisClient Redis = new RedisClient(Settings["Redis"]);

        public static LoginUser NewUser() => new LoginUser { Id = Guid.NewGuid(), Name = "测试员", ProvidersId = Guid.NewGuid() };

        /// <summary>
        /// EF builds the model once per internal service provider and reads OpenProvidersModel then,
        /// so a context with the filter on gets a provider of its own.
        /// </summary>
        public static QCBaseContext Create(Action<DbContextOptionsBuilder> provider, LoginUser user, bool openProvidersModel = false)
        {
            var options = new DbContextOptionsBuilder<QCBaseContext>();
            provider(options);
            options.EnableServiceProviderCaching(!openProvidersModel);
            var settings = new ConfigurationBuilder()
                .AddConfiguration(Settings)
                .AddInMemoryCollection(new Dictionary<string, string> { ["OpenProvidersModel"] = openProvidersModel.ToString() })
                .Build();
            return new QCBaseContext(options.Options, user, settings, Redis);
        }

        public static QCBaseContext InMemory(LoginUser user, bool openProvidersModel = false) =>
            Create(o => o.UseInMemoryDatabase(Guid.NewGuid().ToString()), user, openProvidersModel);

        public static QCBaseContext SqlServer(bool openProvidersModel = false) =>
            Create(o => o.UseSqlServer(Settings.GetConnectionString("Default")), NewUser(), openProvidersModel);
    }
}
