/*
 * Creates five independent tables through EF Core when this migration is applied to the database
 * behind QCBaseContext. Up issues one CreateTable call per table, and each table is keyed only by
 * a non-nullable Guid Id under a named PK_ constraint. No foreign keys are declared, so the order
 * of the calls carries no constraint dependency and Guid reference columns are not checked by the
 * database. EmployeeBankCard, EmployeeExtend and IDCardNo share one block of audit and soft-delete
 * columns. EmployeeEvent and emplyee do not have that block.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using RALNOZA.Base.Service.Db;

namespace RALNOZA.Base.Service.Migrations
{
    [DbContext(typeof(QCBaseContext))]
    [Migration("20210406112324_16")]
    public partial class CreateEmployeeTables : Migration
    {
        /// <summary>
        /// EF Core runs Up when the migration is applied, and turns each CreateTable call into
        /// provider-specific DDL in the order written here.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // OwnerID is a required Guid but not a foreign key, so a row can name an owner that
            // has no matching record. In the audit block only CreatedTime and IsDeleted are
            // required. A row that was never changed or deleted keeps ChangedTime, ChangeUserID,
            // DeleteUserID and DeletedTime null.
            migrationBuilder.CreateTable(
                name: "EmployeeBankCard",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CreatedTime = table.Column<DateTime>(nullable: false),
                    CreateUserID = table.Column<Guid>(nullable: true),
                    ChangedTime = table.Column<DateTime>(nullable: true),
                    ChangeUserID = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false),
                    DeleteUserID = table.Column<Guid>(nullable: true),
                    DeletedTime = table.Column<DateTime>(nullable: true),
                    BankCardNumber = table.Column<string>(maxLength: 20, nullable: true),
                    OwnerID = table.Column<Guid>(nullable: false),
                    OwnerName = table.Column<string>(maxLength: 50, nullable: true),
                    BankName = table.Column<string>(maxLength: 50, nullable: true)
                },
                constraints: table =>
                {
                    // The constraint name given here is the one the database stores, so any later
                    // change to this key has to refer to PK_EmployeeBankCard.
                    table.PrimaryKey("PK_EmployeeBankCard", x => x.Id);
                });

            // This table has no IsDeleted column, so its rows cannot be soft-deleted. OperatorID
            // is text of at most 36 characters, which fits a hyphenated Guid string exactly: 32
            // hex digits plus 4 hyphens. EmpID, however, is stored as a real Guid.
            migrationBuilder.CreateTable(
                name: "EmployeeEvent",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EmpID = table.Column<Guid>(nullable: false),
                    EventTypeID = table.Column<string>(maxLength: 64, nullable: true),
                    OperatorID = table.Column<string>(maxLength: 36, nullable: true),
                    Status = table.Column<int>(nullable: false),
                    EventDateTime = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // Id is the only key here, so nothing in the schema stops two events with the
                    // same EmpID, EventTypeID and EventDateTime.
                    table.PrimaryKey("PK_EmployeeEvent", x => x.Id);
                });

            // Every descriptive column is text capped at 20 characters except SendSalary, which is
            // a required int. Writing a longer string fails on providers that enforce the length.
            migrationBuilder.CreateTable(
                name: "EmployeeExtend",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CreatedTime = table.Column<DateTime>(nullable: false),
                    CreateUserID = table.Column<Guid>(nullable: true),
                    ChangedTime = table.Column<DateTime>(nullable: true),
                    ChangeUserID = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false),
                    DeleteUserID = table.Column<Guid>(nullable: true),
                    DeletedTime = table.Column<DateTime>(nullable: true),
                    SalaryBranch = table.Column<string>(maxLength: 20, nullable: true),
                    SalarySource = table.Column<string>(maxLength: 20, nullable: true),
                    SalaryType = table.Column<string>(maxLength: 20, nullable: true),
                    Salesman = table.Column<string>(maxLength: 20, nullable: true),
                    SalesmanBranch = table.Column<string>(maxLength: 20, nullable: true),
                    SchoolSub = table.Column<string>(maxLength: 20, nullable: true),
                    SendSalary = table.Column<int>(nullable: false),
                    SocialSecurityBase = table.Column<string>(maxLength: 20, nullable: true)
                },
                constraints: table =>
                {
                    // Because there is no foreign key, nothing in the schema links these rows to
                    // an employee row. Any pairing has to be kept by the application.
                    table.PrimaryKey("PK_EmployeeExtend", x => x.Id);
                });

            // The table and column names are created exactly as spelled, including the lower-case
            // insuranceBase. SocialSecurityBase is 50 characters long here but 20 in
            // EmployeeExtend, so a value copied from this table into that one can exceed the
            // limit.
            migrationBuilder.CreateTable(
                name: "emplyee",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Logo = table.Column<string>(maxLength: 50, nullable: true),
                    BiddingJobBase = table.Column<string>(maxLength: 20, nullable: true),
                    SocialSecurityBase = table.Column<string>(maxLength: 50, nullable: true),
                    HousingBase = table.Column<string>(maxLength: 20, nullable: true),
                    WelfareBase = table.Column<string>(maxLength: 20, nullable: true),
                    insuranceBase = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is the table's only constraint. All the string columns are
                    // nullable and insuranceBase is a required int.
                    table.PrimaryKey("PK_emplyee", x => x.Id);
                });

            // Photo has no maxLength, so it maps to the provider's unbounded string type, while
            // the other text columns are capped. Birthday, Sex, IsPermanentVersion and
            // CardSerialNumber are required, but the validity, expiration and register dates can
            // be null.
            migrationBuilder.CreateTable(
                name: "IDCardNo",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CreatedTime = table.Column<DateTime>(nullable: false),
                    CreateUserID = table.Column<Guid>(nullable: true),
                    ChangedTime = table.Column<DateTime>(nullable: true),
                    ChangeUserID = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false),
                    DeleteUserID = table.Column<Guid>(nullable: true),
                    DeletedTime = table.Column<DateTime>(nullable: true),
                    IDCardNoName = table.Column<string>(maxLength: 50, nullable: true),
                    CertNo = table.Column<string>(maxLength: 20, nullable: true),
                    Sex = table.Column<int>(nullable: false),
                    Nation = table.Column<string>(maxLength: 50, nullable: true),
                    Native = table.Column<string>(maxLength: 50, nullable: true),
                    Birthday = table.Column<DateTime>(nullable: false),
                    DomAddress = table.Column<string>(maxLength: 256, nullable: true),
                    IssuingAuthority = table.Column<string>(maxLength: 50, nullable: true),
                    ValidityDate = table.Column<DateTime>(nullable: true),
                    ExpirationDate = table.Column<DateTime>(nullable: true),
                    CertAddress = table.Column<string>(maxLength: 100, nullable: true),
                    RegisterDate = table.Column<DateTime>(nullable: true),
                    Photo = table.Column<string>(nullable: true),
                    IsPermanentVersion = table.Column<bool>(nullable: false),
                    CardSerialNumber = table.Column<int>(nullable: false),
                    ConstellationID = table.Column<string>(maxLength: 50, nullable: true),
                    ConstellationName = table.Column<string>(maxLength: 50, nullable: true),
                    ChineseZodiacID = table.Column<string>(maxLength: 50, nullable: true),
                    ChineseZodiacName = table.Column<string>(maxLength: 50, nullable: true),
                    PlaceOfBirth = table.Column<string>(maxLength: 50, nullable: true),
                    Remark = table.Column<string>(maxLength: 256, nullable: true)
                },
                constraints: table =>
                {
                    // Only Id is unique, so the same CertNo can appear in more than one row.
                    table.PrimaryKey("PK_IDCardNo", x => x.Id);
                });
        }
    }
}
