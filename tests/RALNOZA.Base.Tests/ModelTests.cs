/*
 * Checks that EnsureCreated on a fresh InMemory database inserts the seed data: 9 roles and 20
 * menus with a single root "系统管理" that has 7 children. It also checks that the SQL Server create
 * script puts tables in the framework and platform schemas.
 */
using Microsoft.EntityFrameworkCore;
using RALNOZA.Base.Model.Entity.Sys;
using System.Linq;
using Xunit;

namespace RALNOZA.Base.Tests
{
    public class ModelTests
    {
        [Fact]
        public void EnsureCreatedSeedsRolesAndMenus()
        {
            using var db = TestDb.InMemory(TestDb.NewUser());
            // EnsureCreated returns true only when it created the store, which holds here because
            // each InMemory name is new.
            Assert.True(db.Database.EnsureCreated());

            var roles = db.Roles.Select(r => r.Name).ToList();
            Assert.Equal(9, roles.Count);
            Assert.Contains("管理员", roles);
            Assert.Contains("财务管理员", roles);

            var menus = db.SysMenus.ToList();
            Assert.Equal(20, menus.Count);
            var system = Assert.Single(menus, m => m.ParentId == null);
            Assert.Equal(("1", "系统管理", MenuType.目录), (system.MenuId, system.Name, system.Type));
            Assert.Equal(7, menus.Count(m => m.ParentId == "1"));
        }

        [Fact]
        public void SqlServerCreateScriptHasTheSchemas()
        {
            using var db = TestDb.SqlServer();
            var script = db.Database.GenerateCreateScript();

            Assert.Contains("CREATE TABLE [framework].[Users]", script);
            Assert.Contains("CREATE TABLE [platform].[DataDictionary]", script);
        }
    }
}
