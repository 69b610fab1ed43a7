/*
 * Rolls back a schema migration by dropping the Clues table, then the ClueUsers table.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace RALNOZA.Base.Service.Migrations
{
    public partial class ClueTablesMigration : Migration
    {
        /// <summary>
        /// Entity Framework Core runs this when reverting this migration.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Clues");

            migrationBuilder.DropTable(
                name: "ClueUsers");
        }
    }
}
