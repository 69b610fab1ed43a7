/*
 * Reverts the employee schema migration by dropping five tables when the migration is rolled back.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using RALNOZA.Base.Service.Db;

namespace RALNOZA.Base.Service.Migrations
{
    public partial class CreateEmployeeTables : Migration
    {
        /// <summary>
        /// Runs when the database is migrated back past this migration; each DropTable removes the
        /// table with all its rows, so rolling back loses that data.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "EmployeeBankCard");

            migrationBuilder.DropTable(
                name: "EmployeeEvent");

            migrationBuilder.DropTable(
                name: "EmployeeExtend");

            // Table names are matched literally, so this spelling must stay identical to the name
            // of the table as it was created.
            migrationBuilder.DropTable(
                name: "emplyee");

            migrationBuilder.DropTable(
                name: "IDCardNo");
        }
    }
}
