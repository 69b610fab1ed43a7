/*
 * Rolls the database back from this migration by dropping its tables from the default, framework
 * and platform schemas, with one DropTable call per table in a fixed order. EF Core runs Down when
 * the database is reverted past this migration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using RALNOZA.Base.Service.Db;

namespace RALNOZA.Base.Service.Migrations
{
    public partial class init : Migration
    {
        /// <summary>
        /// Each call matches a table by both name and schema, so a table with the same name in
        /// another schema is left alone.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // No schema is given here, so DataChangeLogs is dropped from the connection's default
            // schema.
            migrationBuilder.DropTable(
                name: "DataChangeLogs");

            migrationBuilder.DropTable(
                name: "ClaimTypes",
                schema: "framework");

            migrationBuilder.DropTable(
                name: "OrganizationUnitRoles",
                schema: "framework");

            migrationBuilder.DropTable(
                name: "PermissionGrants",
                schema: "framework");

            migrationBuilder.DropTable(
                name: "RoleClaims",
                schema: "framework");

            migrationBuilder.DropTable(
                name: "Settings",
                schema: "framework");

            migrationBuilder.DropTable(
                name: "UserClaims",
                schema: "framework");

            migrationBuilder.DropTable(
                name: "UserLogins",
                schema: "framework");

            migrationBuilder.DropTable(
                name: "UserOrganizationUnits",
                schema: "framework");

            migrationBuilder.DropTable(
                name: "UserRoles",
                schema: "framework");

            migrationBuilder.DropTable(
                name: "UserTokens",
                schema: "framework");

            migrationBuilder.DropTable(
                name: "DataDictionary",
                schema: "platform");

            migrationBuilder.DropTable(
                name: "PermissionOrganizations",
                schema: "platform");

            // OrganizationUnits, Roles and Users are dropped last. If the linking tables above
            // hold foreign keys to them, those keys are already gone by this point. Moving these
            // three drops earlier could make them fail.
            migrationBuilder.DropTable(
                name: "OrganizationUnits",
                schema: "framework");

            migrationBuilder.DropTable(
                name: "Roles",
                schema: "framework");

            migrationBuilder.DropTable(
                name: "Users",
                schema: "framework");
        }
    }
}
