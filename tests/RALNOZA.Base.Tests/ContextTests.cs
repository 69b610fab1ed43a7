/*
 * Tests for QCBaseContext, each built by TestDb from the service's settings, a login user and the
 * shared Redis client. Saving should stamp creation, modification and deletion fields with that
 * user. Removal should become a soft delete hidden by query filters. The tenant filter should
 * follow OpenProvidersModel. Changes to tracked properties should write DataChangeLogs, and saving
 * Users should update their Redis hash. Each InMemory context gets a fresh database name, so tests
 * share no rows, though Redis is shared. Tests call ChangeTracker.Clear before reading back so
 * rows come from the store, not from instances the context still tracks.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using RALNOZA.Base.Model.Entity;
using RALNOZA.Base.Model.Entity.IM;
using RALNOZA.Base.Model.Entity.Sys;
using RALNOZA.Base.Service.Db;
using RALNOZA.Utils;
using System;
using System.Linq;
using Xunit;

namespace RALNOZA.Base.Tests
{
    public class ContextTests
    {
        /// <summary>
        /// Surname and PhoneNumber set here come back later as the old values in the change-log and
        /// Redis assertions, so changing these defaults means changing those expectations.
        /// </summary>
        private static Users NewUsers(string surname = "张三") =>
            new Users { UserName = "zhangsan", SecurityStamp = "stamp", Surname = surname, PhoneNumber = "13800000000" };

        /// <summary>
        /// The nested BlackUserInfo name is read back after removal, which shows the nested data
        /// survives a soft delete.
        /// </summary>
        private static BlackList NewBlackList() =>
            new BlackList { AuditInfo = new AuditInfo(), BlackUserInfo = new BlackUserInfo { Name = "李四", IdCardNo = "110101199001011234", Remark = "旷工" } };

        [Fact]
        public void SavingStampsAuditFields()
        {
            var login = TestDb.NewUser();
            using var db = TestDb.InMemory(login);
            var user = NewUsers();
            db.Users.Add(user);
            db.SaveChanges();

            Assert.NotEqual(Guid.Empty, user.Id);
            Assert.NotEqual(default, user.CreationTime);
            Assert.Equal(login.Id, user.CreatorId);
            // An insert leaves the modification fields empty; only the second save, after Surname
            // changes, must fill LastModificationTime and LastModifierId.
            Assert.Null(user.LastModificationTime);

            user.Surname = "张三丰";
            db.SaveChanges();
            Assert.NotNull(user.LastModificationTime);
            Assert.Equal(login.Id, user.LastModifierId);
        }

        [Fact]
        public void EntitiesWithUnmappedAuditFieldsSave()
        {
            using var db = TestDb.InMemory(TestDb.NewUser());
            // IMMessage, SysLog and UserTag are saved alongside each other to check that entities
            // whose audit fields are unmapped do not break the stamping on save.
            db.AddRange(new IMMessage(), new SysLog(), new UserTag { Info = new TagInfo() });
            db.SaveChanges();

            var message = db.IMMessages.Single();
            message.MsgBody = "你好";
            db.SaveChanges();
            // SysLog still gets a creation time, but editing MsgBody on IMMessage must leave its
            // LastModificationTime null.
            Assert.NotEqual(default, db.SysLogs.Single().CreationTime);
            Assert.Null(message.LastModificationTime);
        }

        [Fact]
        public void RemovingAFullEntityDeletesItSoftly()
        {
            var login = TestDb.NewUser();
            using var db = TestDb.InMemory(login);
            var test = new Test { Name = "t" };
            var user = NewUsers();
            var black = NewBlackList();
            // no DbSet; IsDeleted set by hand, as InMemory has no SQL default
            var unit = new OrganizationUnits { Code = "00001", DisplayName = "总部", IsDeleted = false };
            db.AddRange(test, user, black, unit);
            db.SaveChanges();

            db.RemoveRange(test, user, black, unit);
            db.SaveChanges();
            db.ChangeTracker.Clear();

            // Default queries must hide all four removed rows. IgnoreQueryFilters must still find
            // each one with IsDeleted true, and the Test row must also carry the deleter id and
            // time.
            Assert.Empty(db.Tests);
            Assert.Empty(db.Users);
            Assert.Empty(db.BlackLists);
            Assert.Empty(db.Set<OrganizationUnits>());
            var deleted = db.Tests.IgnoreQueryFilters().Single();
            Assert.True(deleted.IsDeleted);
            Assert.Equal(login.Id, deleted.DeleterId);
            Assert.NotNull(deleted.DeletionTime);
            Assert.True(db.Users.IgnoreQueryFilters().Single().IsDeleted);
            Assert.Equal("李四", db.BlackLists.IgnoreQueryFilters().Single().BlackUserInfo.Name);
            Assert.True(db.Set<OrganizationUnits>().IgnoreQueryFilters().Single().IsDeleted);
        }

        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 2)]
        public void TenantFilterFollowsOpenProvidersModel(bool openProvidersModel, int visible)
        {
            var login = TestDb.NewUser();
            // TestDb turns off EF's service provider caching when the flag is true, so the model,
            // and with it the filter, is built for this flag. Case true shows only the row with
            // the login's ProvidersId (1); case false shows both (2).
            using var db = TestDb.InMemory(login, openProvidersModel);
            db.AddRange(new ClueEntity { ProvidersId = login.ProvidersId }, new ClueEntity { ProvidersId = Guid.NewGuid() });
            db.SaveChanges();
            db.ChangeTracker.Clear();

            var clues = db.Clues.ToList();
            Assert.Equal(visible, clues.Count);
            Assert.Contains(clues, c => c.ProvidersId == login.ProvidersId);
        }

        [Fact]
        public void SoftDeleteAndTenantFiltersApplyTogether()
        {
            using var db = TestDb.SqlServer(openProvidersModel: true);
            // ToQueryString only renders the SQL, so this needs no reachable SQL Server.
            var sql = db.Clues.ToQueryString();

            // If the query had no WHERE, IndexOf would give -1 and Substring would throw. Both the
            // soft-delete column and a parameterised ProvidersId comparison must appear after the
            // WHERE.
            var where = sql.Substring(sql.IndexOf("WHERE", StringComparison.Ordinal));
            Assert.Contains("[c].[IsDeleted]", where);
            Assert.Contains("[c].[ProvidersId] = @", where);
        }

        [Fact]
        public void ChangingTrackedPropertiesWritesOneChangeLog()
        {
            var login = TestDb.NewUser();
            using var db = TestDb.InMemory(login);
            var user = NewUsers();
            var clue = new ClueEntity { ClueInfo = new ClueInfo { Name = "王五" } };
            db.AddRange(user, clue);
            db.SaveChanges();

            user.Surname = "赵六";
            user.PhoneNumber = "13900000000";
            clue.ClueInfo.Name = "王小五";
            // savedAt is read just before the save, so the log's CreationTime must fall between it
            // and the moment of the check.
            var savedAt = DateTime.Now;
            db.SaveChanges();

            var userLog = db.DataChangeLogs.Single(l => l.DataId == user.Id.ToString());
            Assert.Equal((login.Name, login.Id), (userLog.UserName, userLog.CreatorId));
            Assert.InRange(userLog.CreationTime, savedAt, DateTime.Now);
            // Both changed properties of one user give a single log with two entries, keyed by
            // their labels. Ordering by Key makes the check independent of the order of the
            // entries.
            Assert.Equal(new[] { ("帐号(PhoneNumber)", "13800000000", "13900000000"), ("真实姓名", "张三", "赵六") },
                userLog.LogInfos.Select(i => (i.Key, i.OldValue, i.NewValue)).OrderBy(i => i.Key));
            var clueLog = db.DataChangeLogs.Single(l => l.DataId == clue.Id.ToString());
            Assert.Equal(("姓名", "王五", "王小五"), (clueLog.LogInfos[0].Key, clueLog.LogInfos[0].OldValue, clueLog.LogInfos[0].NewValue));

            user.Avatar = "a.png";
            db.SaveChanges();
            // Changing Avatar must add no log: the count stays at 2, one for the user and one for
            // the clue.
            Assert.Equal(2, db.DataChangeLogs.Count());
        }

        [Fact]
        public void SavingUsersKeepsTheirRedisCache()
        {
            using var db = TestDb.InMemory(TestDb.NewUser());
            var user = NewUsers();
            db.Users.Add(user);
            db.SaveChanges();

            // This needs the Redis server named by Settings["Redis"]. After the insert, the user's
            // hash must already hold Surname.
            Assert.Equal("张三", TestDb.Redis.HGet(user.CacheKey, "Surname"));
            user.LockoutEnabled = true;
            db.SaveChanges();
            // HMGet returns values in the order of CachePropertys; the bool LockoutEnabled comes
            // back as the string "True".
            Assert.Equal(new[] { "张三", "13800000000", "True" }, TestDb.Redis.HMGet(user.CacheKey, user.CachePropertys));

            db.Users.Remove(user);
            db.SaveChanges();
            // Removing the user must delete its hash key, even though the row itself is only
            // soft-deleted.
            Assert.False(TestDb.Redis.Exists(user.CacheKey));
        }

        [Fact]
        public void ContextLogsToTheConsoleOutsideProduction()
        {
            // The variable is process-wide, so its old value is kept and restored in finally for
            // the tests that run after this one.
            var environment = Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT");
            try
            {
                Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", "Development");
                using (var db = TestDb.InMemory(TestDb.NewUser()))
                {
                    // Under Development the context's options must carry
                    // DbLoggerFactory.DebugLogFactory; under Production no logger factory is set.
                    Assert.Same(DbLoggerFactory.DebugLogFactory, db.GetService<IDbContextOptions>().FindExtension<CoreOptionsExtension>().LoggerFactory);
                }
                Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", "Production");
                using (var db = TestDb.InMemory(TestDb.NewUser()))
                {
                    Assert.Null(db.GetService<IDbContextOptions>().FindExtension<CoreOptionsExtension>().LoggerFactory);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", environment);
            }
        }
    }
}
