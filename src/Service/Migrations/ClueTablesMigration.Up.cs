/*
 * Creates two SQL Server tables for clue data when EF Core applies this migration against the
 * database of QCBaseContext. Up first builds Clues and then ClueUsers. Each table has a Guid
 * primary key, audit columns and soft-delete columns. ClueUsers carries ClueId and ProvidersId as
 * plain columns: no foreign key or index is declared between the two tables, so creation order
 * does not matter and the database does not check that ClueId points at a Clues row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using RALNOZA.Base.Service.Db;
using System;

#nullable disable

namespace RALNOZA.Base.Service.Migrations
{
    [DbContext(typeof(QCBaseContext))]
    [Migration("20210407000000_17")]
    public partial class ClueTablesMigration : Migration
    {
        /// <summary>
        /// EF Core runs this when the migration is applied. Both CreateTable operations run in that
        /// one pass, so a failure partway leaves the schema change to whatever transaction handling
        /// the migrator uses.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // No schema is given, so Clues goes into the connection's default schema. The
            // ClueInfo_ columns are all nullable, so a row can exist with every clue detail empty.
            // ProvidersId, CreationTime and IsDeleted are non-nullable and have no database
            // default, so every insert must supply them. A string longer than its nvarchar length,
            // such as a 21-character phone, is rejected by SQL Server rather than stored.
            migrationBuilder.CreateTable(
                name: "Clues",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ClueInfo_Name = table.Column<string>(type: "nvarchar(125)", maxLength: 125, nullable: true),
                    ClueInfo_Gender = table.Column<int>(type: "int", nullable: true),
                    ClueInfo_Phone = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    ClueInfo_NickName = table.Column<string>(type: "nvarchar(125)", maxLength: 125, nullable: true),
                    ClueInfo_TagSource = table.Column<int>(type: "int", nullable: true),
                    ClueInfo_IsFollow = table.Column<bool>(type: "bit", nullable: true),
                    ProvidersId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    StaffId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreationTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    DeleterId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    // Id is the only key. Nothing makes a phone or name unique, so duplicate clues
                    // for one person are allowed.
                    table.PrimaryKey("PK_Clues", x => x.Id);
                });

            // Each ClueUsers row links one ClueId to a provider and, optionally, a store and a
            // user. StoreId and UserId are nullable, so a link may name neither. Many rows may
            // share one ClueId, because only Id is unique.
            migrationBuilder.CreateTable(
                name: "ClueUsers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    StoreId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProvidersId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ClueId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreationTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    DeleterId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    // Lookups by ClueId or UserId have no supporting index from this migration and
                    // scan the table.
                    table.PrimaryKey("PK_ClueUsers", x => x.Id);
                });
        }
    }
}
