/*
 * Builds the starting schema for QCBaseContext. It creates the framework and platform schemas,
 * then identity, role, organization-unit, permission, setting, data-dictionary and change-log
 * tables, and then secondary indexes. Up creates each principal table (OrganizationUnits, Roles,
 * Users) before the join and claim tables whose foreign keys point at it, because SQL Server needs
 * the referenced table to exist when the constraint is created. Foreign keys from join and claim
 * tables cascade on delete, so removing a user, role or unit removes its link rows. The indexes
 * come last because they need their tables.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using RALNOZA.Base.Service.Db;
using System;

namespace RALNOZA.Base.Service.Migrations
{
    [DbContext(typeof(QCBaseContext))]
    [Migration("20210315000000_1")]
    public partial class init : Migration
    {
        /// <summary>
        /// Every operation is queued on migrationBuilder and runs in call order. Moving a
        /// CreateTable for a dependent table above its principal would make the foreign key
        /// creation fail.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The schemas must exist before any table that names them is created, so these two
            // calls come first. If a schema already exists, EnsureSchema leaves it in place.
            migrationBuilder.EnsureSchema(
                name: "framework");

            migrationBuilder.EnsureSchema(
                name: "platform");

            // ClaimTypes has no foreign keys and nothing references it here. Name is limited to
            // 256 characters but is not declared unique, so duplicate claim-type names are not
            // stopped by the database. Regex and RegexDescription are nullable and are only stored
            // here.
            migrationBuilder.CreateTable(
                name: "ClaimTypes",
                schema: "framework",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ConcurrencyStamp = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false),
                    CreationTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Description = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    ExtraProperties = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IsStatic = table.Column<bool>(type: "bit", nullable: false),
                    LastModificationTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false),
                    Regex = table.Column<string>(type: "nvarchar(512)", maxLength: 512, nullable: true),
                    RegexDescription = table.Column<string>(type: "nvarchar(128)", maxLength: 128, nullable: true),
                    Required = table.Column<bool>(type: "bit", nullable: false),
                    ValueType = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // This is a single-column Guid key, so the application or EF Core supplies the
                    // Id values, since no SQL default is set.
                    table.PrimaryKey("PK_ClaimTypes", x => x.Id);
                });

            // DataChangeLogs has no schema argument, so it lands in the default schema, unlike the
            // framework and platform tables. DataId is nvarchar(450) rather than nvarchar(max)
            // because a max column cannot be an index key in SQL Server, and
            // IX_DataChangeLogs_DataId below indexes it. New and Old hold at most 256 characters
            // each, and UserName holds at most 24.
            migrationBuilder.CreateTable(
                name: "DataChangeLogs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreationTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DataId = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    New = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    Old = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    UserName = table.Column<string>(type: "nvarchar(24)", maxLength: 24, nullable: true)
                },
                constraints: table =>
                {
                    // Only Id is unique. Many log rows can share a DataId, which is the lookup the
                    // DataId index serves.
                    table.PrimaryKey("PK_DataChangeLogs", x => x.Id);
                });

            // DataDictionary stores an int DataValue under an int DataType with a required title.
            // DataTitle is nvarchar(max) and not nullable, and Remark is required up to 500
            // characters, so an insert with a null remark fails. IsValid is nullable, so a row can
            // carry neither true nor false.
            migrationBuilder.CreateTable(
                name: "DataDictionary",
                schema: "platform",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreationTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DataTitle = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DataType = table.Column<int>(type: "int", nullable: false),
                    DataValue = table.Column<int>(type: "int", nullable: false),
                    IsValid = table.Column<bool>(type: "bit", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Remark = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false)
                },
                constraints: table =>
                {
                    // No uniqueness is placed on (DataType, DataValue), so the same value may
                    // appear twice within a type.
                    table.PrimaryKey("PK_DataDictionary", x => x.Id);
                });

            // OrganizationUnits forms a tree through the nullable ParentId. A null ParentId marks
            // a root. IsDeleted defaults to 0 in SQL, so inserts that omit it create non-deleted
            // rows. Code is required and limited to 95 characters.
            migrationBuilder.CreateTable(
                name: "OrganizationUnits",
                schema: "framework",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ParentId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Code = table.Column<string>(type: "nvarchar(95)", maxLength: 95, nullable: false),
                    ConcurrencyStamp = table.Column<string>(type: "nvarchar(40)", maxLength: 40, nullable: true),
                    CreationTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeleterId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DisplayName = table.Column<string>(type: "nvarchar(128)", maxLength: 128, nullable: false),
                    ExtraProperties = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false, defaultValueSql: "(CONVERT([bit],(0)))"),
                    LastModificationTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    // The key is Id alone. Code is not declared unique here.
                    table.PrimaryKey("PK_OrganizationUnits", x => x.Id);
                    // This self-referencing key has no onDelete, so EF Core uses NoAction.
                    // Deleting a unit that still has child rows fails in the database instead of
                    // removing the children, so children must be moved or deleted first. The
                    // principal table is this same table, which is why it can be declared inside
                    // its own CreateTable.
                    table.ForeignKey(
                        name: "FK_OrganizationUnits_OrganizationUnits_ParentId",
                        column: x => x.ParentId,
                        principalSchema: "framework",
                        principalTable: "OrganizationUnits",
                        principalColumn: "Id");
                });

            // PermissionGrants records a permission Name against a (ProviderName, ProviderKey)
            // pair. All three are required, with no foreign keys. TenantId is nullable, so a null
            // tenant is a grant outside any tenant. No unique constraint stops the same grant
            // being inserted twice.
            migrationBuilder.CreateTable(
                name: "PermissionGrants",
                schema: "framework",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(128)", maxLength: 128, nullable: false),
                    ProviderKey = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: false),
                    ProviderName = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: false),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    // Only Id is unique, so duplicate grants are not blocked.
                    table.PrimaryKey("PK_PermissionGrants", x => x.Id);
                });

            // PermissionOrganizations ties a required UserId to an optional OrganizationId and
            // OrganizationUserId. No foreign keys are declared, so these Guids are not checked
            // against Users or OrganizationUnits, and deleting those rows leaves these in place.
            migrationBuilder.CreateTable(
                name: "PermissionOrganizations",
                schema: "platform",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreationTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    OrganizationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OrganizationUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false)
                },
                constraints: table =>
                {
                    // Only the Id key is declared. There is no index on UserId.
                    table.PrimaryKey("PK_PermissionOrganizations", x => x.Id);
                });

            // Roles must be created before OrganizationUnitRoles, RoleClaims and UserRoles, which
            // reference it. Name and NormalizedName are both required, and ConcurrencyStamp is
            // required too, so an insert must supply a stamp value.
            migrationBuilder.CreateTable(
                name: "Roles",
                schema: "framework",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ConcurrencyStamp = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false),
                    ExtraProperties = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IsDefault = table.Column<bool>(type: "bit", nullable: false),
                    IsPublic = table.Column<bool>(type: "bit", nullable: false),
                    IsStatic = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false),
                    NormalizedName = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    // Uniqueness of role names is not enforced here, since there is no index on
                    // NormalizedName.
                    table.PrimaryKey("PK_Roles", x => x.Id);
                });

            // Settings keys a Value by Name plus an optional provider pair. ProviderName and
            // ProviderKey are nullable, so a row with both null is a setting with no provider.
            // Value is required and capped at 2048 characters.
            migrationBuilder.CreateTable(
                name: "Settings",
                schema: "framework",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(128)", maxLength: 128, nullable: false),
                    ProviderKey = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: true),
                    ProviderName = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: true),
                    Value = table.Column<string>(type: "nvarchar(2048)", maxLength: 2048, nullable: false)
                },
                constraints: table =>
                {
                    // Only Id is unique, so two rows with the same Name and provider pair can
                    // coexist.
                    table.PrimaryKey("PK_Settings", x => x.Id);
                });

            // Users is the principal for UserClaims, UserLogins, UserOrganizationUnits, UserRoles
            // and UserTokens, so it is created before all of them. UserName, NormalizedUserName
            // and SecurityStamp are the only required strings. IsDeleted here is nullable with no
            // default, unlike OrganizationUnits, so a null is possible and queries filtering on
            // false will not match it. PhoneNumber allows at most 16 characters, and LockoutEnd
            // keeps its offset as datetimeoffset.
            migrationBuilder.CreateTable(
                name: "Users",
                schema: "framework",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    AccessFailedCount = table.Column<int>(type: "int", nullable: true),
                    ConcurrencyStamp = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CreationTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeleterId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Email = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    EmailConfirmed = table.Column<bool>(type: "bit", nullable: true),
                    ExtraProperties = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    LockoutEnabled = table.Column<bool>(type: "bit", nullable: true),
                    LockoutEnd = table.Column<DateTimeOffset>(type: "datetimeoffset", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: true),
                    NormalizedEmail = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    NormalizedUserName = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false),
                    PasswordHash = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    PhoneNumber = table.Column<string>(type: "nvarchar(16)", maxLength: 16, nullable: true),
                    PhoneNumberConfirmed = table.Column<bool>(type: "bit", nullable: true),
                    SecurityStamp = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false),
                    Surname = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TwoFactorEnabled = table.Column<bool>(type: "bit", nullable: true),
                    UserName = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false)
                },
                constraints: table =>
                {
                    // No unique index is set on NormalizedUserName or NormalizedEmail here, so
                    // duplicate user names are not stopped by the database.
                    table.PrimaryKey("PK_Users", x => x.Id);
                });

            // OrganizationUnitRoles is a join table between units and roles with no surrogate Id.
            // Both parents already exist at this point in Up, which lets the two foreign keys be
            // created.
            migrationBuilder.CreateTable(
                name: "OrganizationUnitRoles",
                schema: "framework",
                columns: table => new
                {
                    OrganizationUnitId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    RoleId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreationTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    // The composite key (OrganizationUnitId, RoleId) lets each role attach to a
                    // unit once. A second insert of the same pair fails. Its index leads with
                    // OrganizationUnitId, so role-first lookups need
                    // IX_OrganizationUnitRoles_RoleId below.
                    table.PrimaryKey("PK_OrganizationUnitRoles", x => new { x.OrganizationUnitId, x.RoleId });
                    // With Cascade, deleting a unit deletes its role links. A unit delete can
                    // still be blocked by the NoAction parent key if it has child units.
                    table.ForeignKey(
                        name: "FK_OrganizationUnitRoles_OrganizationUnits_OrganizationUnitId",
                        column: x => x.OrganizationUnitId,
                        principalSchema: "framework",
                        principalTable: "OrganizationUnits",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // With Cascade, deleting a role also deletes every unit link to it.
                    table.ForeignKey(
                        name: "FK_OrganizationUnitRoles_Roles_RoleId",
                        column: x => x.RoleId,
                        principalSchema: "framework",
                        principalTable: "Roles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // RoleClaims holds claim type and value pairs per role. ClaimValue may be null, but
            // ClaimType may not.
            migrationBuilder.CreateTable(
                name: "RoleClaims",
                schema: "framework",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    RoleId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ClaimType = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false),
                    ClaimValue = table.Column<string>(type: "nvarchar(1024)", maxLength: 1024, nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    // The Id key allows the same (RoleId, ClaimType, ClaimValue) to repeat.
                    table.PrimaryKey("PK_RoleClaims", x => x.Id);
                    // With Cascade, deleting a role removes its claims. RoleId is therefore
                    // required, since a claim cannot outlive its role.
                    table.ForeignKey(
                        name: "FK_RoleClaims_Roles_RoleId",
                        column: x => x.RoleId,
                        principalSchema: "framework",
                        principalTable: "Roles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // UserClaims mirrors RoleClaims but hangs off Users. Users was created above, so this
            // foreign key can be added.
            migrationBuilder.CreateTable(
                name: "UserClaims",
                schema: "framework",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ClaimType = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false),
                    ClaimValue = table.Column<string>(type: "nvarchar(1024)", maxLength: 1024, nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    // Id is the key, so the same claim can be stored twice for one user.
                    table.PrimaryKey("PK_UserClaims", x => x.Id);
                    // With Cascade, deleting a user deletes that user's claims.
                    table.ForeignKey(
                        name: "FK_UserClaims_Users_UserId",
                        column: x => x.UserId,
                        principalSchema: "framework",
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // UserLogins stores external login links for a user. ProviderKey is required but is
            // not part of the key.
            migrationBuilder.CreateTable(
                name: "UserLogins",
                schema: "framework",
                columns: table => new
                {
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LoginProvider = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: false),
                    ProviderDisplayName = table.Column<string>(type: "nvarchar(128)", maxLength: 128, nullable: true),
                    ProviderKey = table.Column<string>(type: "nvarchar(196)", maxLength: 196, nullable: false),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    // The key (UserId, LoginProvider) allows one row per provider per user. For
                    // example, a user can have one login under each of two providers, but not two
                    // logins under the same provider. Nothing makes (LoginProvider, ProviderKey)
                    // unique, so two users could hold the same external key.
                    table.PrimaryKey("PK_UserLogins", x => new { x.UserId, x.LoginProvider });
                    // With Cascade, deleting a user removes the user's external logins.
                    table.ForeignKey(
                        name: "FK_UserLogins_Users_UserId",
                        column: x => x.UserId,
                        principalSchema: "framework",
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // UserOrganizationUnits is a join table for user membership in units, with a creation
            // timestamp and creator.
            migrationBuilder.CreateTable(
                name: "UserOrganizationUnits",
                schema: "framework",
                columns: table => new
                {
                    OrganizationUnitId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreationTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    // The composite key allows each user to join a unit only once. It leads with
                    // OrganizationUnitId, so lookups by user rely on
                    // IX_UserOrganizationUnits_UserId.
                    table.PrimaryKey("PK_UserOrganizationUnits", x => new { x.OrganizationUnitId, x.UserId });
                    // With Cascade, deleting a unit deletes its memberships.
                    table.ForeignKey(
                        name: "FK_UserOrganizationUnits_OrganizationUnits_OrganizationUnitId",
                        column: x => x.OrganizationUnitId,
                        principalSchema: "framework",
                        principalTable: "OrganizationUnits",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // With Cascade, deleting a user deletes the user's memberships. Both paths
                    // reach the same table, which SQL Server accepts here because they start from
                    // different tables.
                    table.ForeignKey(
                        name: "FK_UserOrganizationUnits_Users_UserId",
                        column: x => x.UserId,
                        principalSchema: "framework",
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // UserRoles is a plain join table with no audit columns, only an optional TenantId.
            migrationBuilder.CreateTable(
                name: "UserRoles",
                schema: "framework",
                columns: table => new
                {
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    RoleId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    // The key (UserId, RoleId) allows a user to hold a role once. Its leading
                    // UserId serves per-user lookups, and IX_UserRoles_RoleId serves per-role
                    // lookups.
                    table.PrimaryKey("PK_UserRoles", x => new { x.UserId, x.RoleId });
                    // With Cascade, deleting a role removes every user's assignment of it.
                    table.ForeignKey(
                        name: "FK_UserRoles_Roles_RoleId",
                        column: x => x.RoleId,
                        principalSchema: "framework",
                        principalTable: "Roles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // With Cascade, deleting a user removes all of that user's role assignments.
                    table.ForeignKey(
                        name: "FK_UserRoles_Users_UserId",
                        column: x => x.UserId,
                        principalSchema: "framework",
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // UserTokens stores named values per user and provider. Value is nvarchar(max) and
            // nullable.
            migrationBuilder.CreateTable(
                name: "UserTokens",
                schema: "framework",
                columns: table => new
                {
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LoginProvider = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(128)", maxLength: 128, nullable: false),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Value = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    // The three-part key allows one token per (user, provider, name). Writing a
                    // second token under the same name must update the existing row, since
                    // inserting would violate the key.
                    table.PrimaryKey("PK_UserTokens", x => new { x.UserId, x.LoginProvider, x.Name });
                    // With Cascade, deleting a user deletes the user's tokens.
                    table.ForeignKey(
                        name: "FK_UserTokens_Users_UserId",
                        column: x => x.UserId,
                        principalSchema: "framework",
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The index is not unique, so repeated DataId values are allowed. It serves finding
            // all log rows for one DataId.
            migrationBuilder.CreateIndex(
                name: "IX_DataChangeLogs_DataId",
                table: "DataChangeLogs",
                column: "DataId");

            // RoleId is the second column of the composite key, so queries by RoleId alone cannot
            // seek on the key and use this index instead. It also speeds the cascade when a role
            // is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_OrganizationUnitRoles_RoleId",
                schema: "framework",
                table: "OrganizationUnitRoles",
                column: "RoleId");

            // This index speeds finding the children of a unit, and also the NoAction check SQL
            // Server runs when a parent unit is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_OrganizationUnits_ParentId",
                schema: "framework",
                table: "OrganizationUnits",
                column: "ParentId");

            // The primary key of RoleClaims is Id, so the foreign key column RoleId gets its own
            // index for per-role reads and cascades.
            migrationBuilder.CreateIndex(
                name: "IX_RoleClaims_RoleId",
                schema: "framework",
                table: "RoleClaims",
                column: "RoleId");

            // The same reasoning as for RoleClaims applies: the key is Id, so UserId needs its own
            // index for per-user claim reads and the cascade from Users.
            migrationBuilder.CreateIndex(
                name: "IX_UserClaims_UserId",
                schema: "framework",
                table: "UserClaims",
                column: "UserId");

            // UserId is the second column of the composite key, so per-user membership lookups use
            // this index.
            migrationBuilder.CreateIndex(
                name: "IX_UserOrganizationUnits_UserId",
                schema: "framework",
                table: "UserOrganizationUnits",
                column: "UserId");

            // The composite key leads with UserId, so this index covers finding all users in a
            // role and the cascade when a role is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_UserRoles_RoleId",
                schema: "framework",
                table: "UserRoles",
                column: "RoleId");
        }
    }
}
