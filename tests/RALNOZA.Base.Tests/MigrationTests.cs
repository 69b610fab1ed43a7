/*
 * Gets a context from the design-time QCBaseContextFactory and has its IMigrator script the
 * migrations, so checking the SQL needs no database. The tests check which migrations exist and in
 * what order. They check that an early migration creates the Users flag columns as nullable and a
 * later one fills their nulls before making them NOT NULL. They also check that scripting down to
 * the initial state drops the created tables.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using RALNOZA.Base.Service.Db;
using System;
using System.Linq;
using Xunit;

namespace RALNOZA.Base.Tests
{
    public class MigrationTests
    {
        private static QCBaseContext FromFactory() => new QCBaseContextFactory().CreateDbContext(new string[0]);

        [Fact]
        public void FactoryScriptsTheMigrationsInOrder()
        {
            using var db = FromFactory();
            var script = db.GetService<IMigrator>().GenerateScript();

            Assert.Equal(new[] { "20210315000000_1", "20210316074430_3", "20210320054854_8", "20210406112324_16", "20210407000000_17" }, db.Database.GetMigrations());
            // Position asserts that the text is present, using the text as the failure message,
            // and returns its first offset so statements can be compared by order.
            int Position(string text)
            {
                int index = script.IndexOf(text, StringComparison.Ordinal);
                Assert.True(index >= 0, text);
                return index;
            }
            Assert.True(Position("CREATE TABLE [framework].[Users]") < Position("ALTER TABLE [framework].[Users] ALTER COLUMN [TwoFactorEnabled] bit NOT NULL"));
            Assert.True(Position("CREATE TABLE [DataChangeLogs]") < Position("ALTER TABLE [DataChangeLogs] ALTER COLUMN [DataId] nvarchar(36)"));
            // The ClueUsers line below only checks that the table is created at all.
            Assert.True(Position("20210406112324_16") < Position("CREATE TABLE [Clues]"));
            Position("CREATE TABLE [ClueUsers]");
        }

        [Fact]
        public void InitCreatesUserFlagsNullableAndAlterUserFlagColumnsFillsTheirNulls()
        {
            using var db = FromFactory();
            // The script covers migrations up to and including 20210320054854_8. Line endings
            // become "\n" so that the two-statement Contains below matches on any OS.
            var script = db.GetService<IMigrator>().GenerateScript(toMigration: "20210320054854_8").ReplaceLineEndings("\n");
            var users = script.Substring(script.IndexOf("CREATE TABLE [framework].[Users]", StringComparison.Ordinal));
            // Cutting at the first ");" keeps only the column list of the Users CREATE TABLE.
            users = users.Substring(0, users.IndexOf(");", StringComparison.Ordinal));

            foreach (var column in new[] { "TwoFactorEnabled", "PhoneNumberConfirmed", "LockoutEnabled", "IsDeleted", "EmailConfirmed" })
            {
                Assert.Contains($"[{column}] bit NULL", users);
                // Each flag must be created as bit NULL, and a later UPDATE must set its nulls to
                // 0 right before the ALTER to NOT NULL; without the UPDATE the ALTER would fail on
                // existing null rows.
                Assert.Contains($"UPDATE [framework].[Users] SET [{column}] = CAST(0 AS bit) WHERE [{column}] IS NULL;\nALTER TABLE [framework].[Users] ALTER COLUMN [{column}] bit NOT NULL;", script);
            }
            Assert.Contains("[AccessFailedCount] int NULL", users);
            Assert.Contains("UPDATE [framework].[Users] SET [AccessFailedCount] = 0 WHERE [AccessFailedCount] IS NULL;", script);
            // DataId starts as nvarchar(450) NULL; the first test checks that a later ALTER makes
            // it nvarchar(36).
            Assert.Contains("[DataId] nvarchar(450) NULL", script);
        }

        [Fact]
        public void ScriptingDownToZeroDropsWhatTheMigrationsCreated()
        {
            using var db = FromFactory();
            // Scripting from the last migration down to Migration.InitialDatabase produces the
            // Down steps of every migration.
            var script = db.GetService<IMigrator>().GenerateScript(fromMigration: db.Database.GetMigrations().Last(), toMigration: Migration.InitialDatabase);

            foreach (var table in new[] { "[Clues]", "[ClueUsers]", "[IDCardNo]", "[DataChangeLogs]", "[framework].[Users]", "[framework].[Roles]", "[platform].[DataDictionary]" })
            {
                Assert.Contains($"DROP TABLE {table};", script);
            }
        }
    }
}
