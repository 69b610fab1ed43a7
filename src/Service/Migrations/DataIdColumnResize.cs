/*
 * Shrinks the DataId column of the DataChangeLogs table from nvarchar(450) to a 36-character
 * string, and can widen it back. EF Core finds the class through its two attributes, runs Up when
 * the database moves forward past this id and Down when it is rolled back before it. Up and Down
 * undo each other's column type, and both keep the column nullable. BuildTargetModel does not
 * touch the database. It records the whole entity model as it stands after Up, with its tables in
 * the framework and platform schemas, their keys, indexes and cascade rules, so EF Core has that
 * model at hand when it turns the operations into SQL.
 */
namespace RALNOZA.Base.Service.Migrations {
    using RALNOZA.Base.Service.Db;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;

    /// <summary>
    /// EF Core only picks up migrations whose DbContext attribute names the context being migrated.
    /// The Migration id is compared as a string with the other ids to decide the order in which
    /// they run, and it is the value written to the migrations history table. If the id were
    /// changed, databases that already ran it would see it as not yet applied.
    /// </summary>
    [DbContext(typeof(QCBaseContext))]
    [Migration("20210316074430_3")]
    public class DataIdColumnResize : Migration
    {
        /// <inheritdoc/>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // With no explicit type, the SQL Server provider builds nvarchar(36) from a string
            // with maxLength 36. nvarchar(450) is the width EF Core gives strings used in keys or
            // indexes on SQL Server. 36 characters is exactly a Guid in hyphenated text form: 32
            // hex digits plus 4 hyphens. SQL Server refuses the narrowing if any stored DataId is
            // longer than 36 characters, so such rows must be shortened or cleared before Up runs.
            migrationBuilder.AlterColumn<string>(@"DataId", table: @"DataChangeLogs", nullable: true, maxLength: 36, oldClrType: typeof(string), oldType: @"nvarchar(450)", oldNullable: true);
        }

        /// <inheritdoc/>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Here the type is named outright because no maxLength is passed. oldMaxLength 36
            // describes the column as Up left it. Widening cannot cut any value, so Down succeeds
            // whatever data Up left behind.
            migrationBuilder.AlterColumn<string>(@"DataId", table: @"DataChangeLogs", type: @"nvarchar(450)", nullable: true, oldClrType: typeof(string), oldNullable: true, oldMaxLength: 36);
        }

        /// <inheritdoc/>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // MaxIdentifierLength 128 matches SQL Server's limit on the names of tables, columns
            // and constraints. The IdentityColumn strategy only affects integer properties that
            // are generated on add, and no property below is one, so it makes no identity column
            // in this model.
            modelBuilder
                .HasAnnotation(@"Relational:MaxIdentifierLength", 128)
                .HasAnnotation(@"ProductVersion", @"5.0.5")
                .HasAnnotation(@"SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Each entity is named by its full type name as a string rather than by a CLR type, so
            // the model holds only what these blocks state. Properties are listed with the key
            // first and the rest in name order.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.ClaimTypes", b =>
                {
                    // No ValueGeneratedOnAdd is recorded for this Guid key, unlike
                    // DataChangeLogs.Id. Under this model EF Core does not produce it on insert,
                    // and the caller supplies it. The same holds for every other single Guid key
                    // here.
                    b.Property<System.Guid>(@"Id")
                        .HasColumnType(@"uniqueidentifier");

                    // This stamp is required and capped at 256 characters. OrganizationUnits
                    // instead allow a null stamp of at most 40 characters, and Users an optional,
                    // unbounded one.
                    b.Property<string>(@"ConcurrencyStamp")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.Property<System.DateTime>(@"CreationTime")
                        .HasColumnType(@"datetime2");

                    b.Property<System.Guid?>(@"CreatorId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<string>(@"Description")
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.Property<string>(@"ExtraProperties")
                        .HasColumnType(@"nvarchar(max)");

                    b.Property<bool>(@"IsStatic")
                        .HasColumnType(@"bit");

                    b.Property<System.DateTime?>(@"LastModificationTime")
                        .HasColumnType(@"datetime2");

                    b.Property<System.Guid?>(@"LastModifierId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<string>(@"Name")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    // The pattern is optional text of up to 512 characters, and RegexDescription
                    // below is optional and up to 128.
                    b.Property<string>(@"Regex")
                        .HasColumnType(@"nvarchar(512)")
                        .HasMaxLength(512);

                    b.Property<string>(@"RegexDescription")
                        .HasColumnType(@"nvarchar(128)")
                        .HasMaxLength(128);

                    b.Property<bool>(@"Required")
                        .HasColumnType(@"bit");

                    b.Property<int>(@"ValueType")
                        .HasColumnType(@"int");

                    b.HasKey(@"Id");

                    // The second argument places the table in the framework schema, as for all the
                    // identity-related tables here.
                    b.ToTable(@"ClaimTypes", @"framework");
                });

            // This table has no relationship and no secondary index. Only its Guid key is indexed.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.DataDictionary", b =>
                {
                    b.Property<System.Guid>(@"Id")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.DateTime>(@"CreationTime")
                        .HasColumnType(@"datetime2");

                    b.Property<System.Guid?>(@"CreatorId")
                        .HasColumnType(@"uniqueidentifier");

                    // This column is required but unbounded, while Remark below is required and
                    // capped at 500. Required only forbids null at the database, so an empty
                    // string still passes.
                    b.Property<string>(@"DataTitle")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(max)");

                    b.Property<int>(@"DataType")
                        .HasColumnType(@"int");

                    b.Property<int>(@"DataValue")
                        .HasColumnType(@"int");

                    // This is a nullable bit, so a row can be valid, invalid or unset. The other
                    // flags in this model are non-null.
                    b.Property<bool?>(@"IsValid")
                        .HasColumnType(@"bit");

                    b.Property<System.DateTime?>(@"LastModificationTime")
                        .HasColumnType(@"datetime2");

                    b.Property<System.Guid?>(@"LastModifierId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<string>(@"Remark")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(500)")
                        .HasMaxLength(500);

                    b.HasKey(@"Id");

                    // This table sits in the platform schema, like PermissionOrganizations, not in
                    // framework.
                    b.ToTable(@"DataDictionary", @"platform");
                });

            // Each row links one organization unit to one role. Because the pair is the key, a
            // unit can hold a given role only once.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.OrganizationUnitRoles", b =>
                {
                    b.Property<System.Guid>(@"OrganizationUnitId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid>(@"RoleId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.DateTime>(@"CreationTime")
                        .HasColumnType(@"datetime2");

                    b.Property<System.Guid?>(@"CreatorId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid?>(@"TenantId")
                        .HasColumnType(@"uniqueidentifier");

                    b.HasKey(@"OrganizationUnitId", @"RoleId");

                    // The composite key's index leads with OrganizationUnitId, so it already
                    // serves that foreign key. RoleId comes second in the key, so it needs this
                    // separate index for the Role foreign key.
                    b.HasIndex(@"RoleId");

                    b.ToTable(@"OrganizationUnitRoles", @"framework");
                });

            // Units form a tree through the nullable ParentId, a self-reference configured further
            // down. A null ParentId marks a root unit.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.OrganizationUnits", b =>
                {
                    b.Property<System.Guid>(@"Id")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<string>(@"Code")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(95)")
                        .HasMaxLength(95);

                    b.Property<string>(@"ConcurrencyStamp")
                        .HasColumnType(@"nvarchar(40)")
                        .HasMaxLength(40);

                    b.Property<System.DateTime>(@"CreationTime")
                        .HasColumnType(@"datetime2");

                    b.Property<System.Guid?>(@"CreatorId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid?>(@"DeleterId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.DateTime?>(@"DeletionTime")
                        .HasColumnType(@"datetime2");

                    b.Property<string>(@"DisplayName")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(128)")
                        .HasMaxLength(128);

                    b.Property<string>(@"ExtraProperties")
                        .HasColumnType(@"nvarchar(max)");

                    // This is nullable in the CLR but NOT NULL in the database, with a default of
                    // 0. Being store-generated, a null left on a new entity is not sent, so the
                    // insert stores 0. An explicit false is sent as written. Users.IsDeleted, by
                    // contrast, is a plain bool with no default, so EF Core writes its value on
                    // insert.
                    b.Property<bool?>(@"IsDeleted")
                        .ValueGeneratedOnAdd()
                        .IsRequired()
                        .HasDefaultValueSql(@"(CONVERT([bit],(0)))")
                        .HasColumnType(@"bit");

                    b.Property<System.DateTime?>(@"LastModificationTime")
                        .HasColumnType(@"datetime2");

                    b.Property<System.Guid?>(@"LastModifierId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid?>(@"ParentId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid?>(@"TenantId")
                        .HasColumnType(@"uniqueidentifier");

                    b.HasKey(@"Id");

                    // This index lets finding a unit's children, and checks on the
                    // self-referencing foreign key, work without scanning the table.
                    b.HasIndex(@"ParentId");

                    b.ToTable(@"OrganizationUnits", @"framework");
                });

            // Only the Guid Id is keyed or indexed. Name, ProviderName and ProviderKey are all
            // required, so every grant row carries all three.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.PermissionGrants", b =>
                {
                    b.Property<System.Guid>(@"Id")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<string>(@"Name")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(128)")
                        .HasMaxLength(128);

                    b.Property<string>(@"ProviderKey")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(64)")
                        .HasMaxLength(64);

                    b.Property<string>(@"ProviderName")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(64)")
                        .HasMaxLength(64);

                    b.Property<System.Guid?>(@"TenantId")
                        .HasColumnType(@"uniqueidentifier");

                    b.HasKey(@"Id");

                    b.ToTable(@"PermissionGrants", @"framework");
                });

            // UserId, OrganizationId and OrganizationUserId are plain Guid columns with no foreign
            // key or index. The database therefore does not check that they point at existing
            // rows. UserId must be present; the other two may be null.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.PermissionOrganizations", b =>
                {
                    b.Property<System.Guid>(@"Id")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.DateTime>(@"CreationTime")
                        .HasColumnType(@"datetime2");

                    b.Property<System.Guid?>(@"CreatorId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.DateTime?>(@"LastModificationTime")
                        .HasColumnType(@"datetime2");

                    b.Property<System.Guid?>(@"LastModifierId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<string>(@"Name")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<System.Guid?>(@"OrganizationId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid?>(@"OrganizationUserId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid>(@"UserId")
                        .HasColumnType(@"uniqueidentifier");

                    b.HasKey(@"Id");

                    b.ToTable(@"PermissionOrganizations", @"platform");
                });

            // Claims attached to a role. ClaimType is required, and ClaimValue is optional and up
            // to 1024 characters, the same limits UserClaims uses.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.RoleClaims", b =>
                {
                    b.Property<System.Guid>(@"Id")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<string>(@"ClaimType")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.Property<string>(@"ClaimValue")
                        .HasColumnType(@"nvarchar(1024)")
                        .HasMaxLength(1024);

                    b.Property<System.Guid>(@"RoleId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid?>(@"TenantId")
                        .HasColumnType(@"uniqueidentifier");

                    b.HasKey(@"Id");

                    // This index backs the required Role foreign key set up below. That key is not
                    // covered by the separate Guid primary key.
                    b.HasIndex(@"RoleId");

                    b.ToTable(@"RoleClaims", @"framework");
                });

            // Roles is the principal of three cascading relationships further down. Removing a
            // role also removes its OrganizationUnitRoles, RoleClaims and UserRoles rows.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.Roles", b =>
                {
                    b.Property<System.Guid>(@"Id")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<string>(@"ConcurrencyStamp")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.Property<string>(@"ExtraProperties")
                        .HasColumnType(@"nvarchar(max)");

                    b.Property<bool>(@"IsDefault")
                        .HasColumnType(@"bit");

                    b.Property<bool>(@"IsPublic")
                        .HasColumnType(@"bit");

                    b.Property<bool>(@"IsStatic")
                        .HasColumnType(@"bit");

                    b.Property<string>(@"Name")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.Property<string>(@"NormalizedName")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.Property<System.Guid?>(@"TenantId")
                        .HasColumnType(@"uniqueidentifier");

                    b.HasKey(@"Id");

                    b.ToTable(@"Roles", @"framework");
                });

            // This table has no relationships. ProviderName and ProviderKey are both optional, so
            // a row with neither is valid. Value is required and limited to 2048 characters.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.Settings", b =>
                {
                    b.Property<System.Guid>(@"Id")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<string>(@"Name")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(128)")
                        .HasMaxLength(128);

                    b.Property<string>(@"ProviderKey")
                        .HasColumnType(@"nvarchar(64)")
                        .HasMaxLength(64);

                    b.Property<string>(@"ProviderName")
                        .HasColumnType(@"nvarchar(64)")
                        .HasMaxLength(64);

                    b.Property<string>(@"Value")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(2048)")
                        .HasMaxLength(2048);

                    b.HasKey(@"Id");

                    b.ToTable(@"Settings", @"framework");
                });

            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.UserClaims", b =>
                {
                    b.Property<System.Guid>(@"Id")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<string>(@"ClaimType")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.Property<string>(@"ClaimValue")
                        .HasColumnType(@"nvarchar(1024)")
                        .HasMaxLength(1024);

                    b.Property<System.Guid?>(@"TenantId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid>(@"UserId")
                        .HasColumnType(@"uniqueidentifier");

                    b.HasKey(@"Id");

                    // This index backs the required, cascading User foreign key below, since the
                    // primary key here is the separate Guid Id.
                    b.HasIndex(@"UserId");

                    b.ToTable(@"UserClaims", @"framework");
                });

            // The key (UserId, LoginProvider) allows at most one login per user and provider.
            // UserId leads that key, so the User foreign key needs no extra index, and none is
            // declared.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.UserLogins", b =>
                {
                    b.Property<System.Guid>(@"UserId")
                        .HasColumnType(@"uniqueidentifier");

                    // This column is not marked IsRequired, yet as part of the primary key it can
                    // never be null in the database.
                    b.Property<string>(@"LoginProvider")
                        .HasColumnType(@"nvarchar(64)")
                        .HasMaxLength(64);

                    b.Property<string>(@"ProviderDisplayName")
                        .HasColumnType(@"nvarchar(128)")
                        .HasMaxLength(128);

                    b.Property<string>(@"ProviderKey")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(196)")
                        .HasMaxLength(196);

                    b.Property<System.Guid?>(@"TenantId")
                        .HasColumnType(@"uniqueidentifier");

                    b.HasKey(@"UserId", @"LoginProvider");

                    b.ToTable(@"UserLogins", @"framework");
                });

            // Each row pairs a user with an organization unit, one row per pair.
            // OrganizationUnitId leads the key and UserId gets its own index below, the same
            // layout as OrganizationUnitRoles.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.UserOrganizationUnits", b =>
                {
                    b.Property<System.Guid>(@"OrganizationUnitId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid>(@"UserId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.DateTime>(@"CreationTime")
                        .HasColumnType(@"datetime2");

                    b.Property<System.Guid?>(@"CreatorId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid?>(@"TenantId")
                        .HasColumnType(@"uniqueidentifier");

                    b.HasKey(@"OrganizationUnitId", @"UserId");

                    b.HasIndex(@"UserId");

                    b.ToTable(@"UserOrganizationUnits", @"framework");
                });

            // Here UserId leads the composite key, so RoleId is the column that needs the separate
            // index.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.UserRoles", b =>
                {
                    b.Property<System.Guid>(@"UserId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid>(@"RoleId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid?>(@"TenantId")
                        .HasColumnType(@"uniqueidentifier");

                    b.HasKey(@"UserId", @"RoleId");

                    b.HasIndex(@"RoleId");

                    b.ToTable(@"UserRoles", @"framework");
                });

            // The three-part key (UserId, LoginProvider, Name) allows one token per user, provider
            // and name. LoginProvider and Name are key columns, so they are non-null even without
            // IsRequired. Value is optional and unbounded.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.UserTokens", b =>
                {
                    b.Property<System.Guid>(@"UserId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<string>(@"LoginProvider")
                        .HasColumnType(@"nvarchar(64)")
                        .HasMaxLength(64);

                    b.Property<string>(@"Name")
                        .HasColumnType(@"nvarchar(128)")
                        .HasMaxLength(128);

                    b.Property<System.Guid?>(@"TenantId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<string>(@"Value")
                        .HasColumnType(@"nvarchar(max)");

                    b.HasKey(@"UserId", @"LoginProvider", @"Name");

                    b.ToTable(@"UserTokens", @"framework");
                });

            // Users is the principal of five cascading relationships below. Deleting a user
            // removes its claims, logins, organization-unit links, role links and tokens.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.Users", b =>
                {
                    b.Property<System.Guid>(@"Id")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<int>(@"AccessFailedCount")
                        .HasColumnType(@"int");

                    // This stamp is unbounded and optional, unlike the required 256-character
                    // stamps on ClaimTypes and Roles.
                    b.Property<string>(@"ConcurrencyStamp")
                        .HasColumnType(@"nvarchar(max)");

                    b.Property<System.DateTime>(@"CreationTime")
                        .HasColumnType(@"datetime2");

                    b.Property<System.Guid?>(@"CreatorId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.Guid?>(@"DeleterId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.DateTime?>(@"DeletionTime")
                        .HasColumnType(@"datetime2");

                    b.Property<string>(@"Email")
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.Property<bool>(@"EmailConfirmed")
                        .HasColumnType(@"bit");

                    b.Property<string>(@"ExtraProperties")
                        .HasColumnType(@"nvarchar(max)");

                    b.Property<bool>(@"IsDeleted")
                        .HasColumnType(@"bit");

                    b.Property<System.DateTime?>(@"LastModificationTime")
                        .HasColumnType(@"datetime2");

                    b.Property<System.Guid?>(@"LastModifierId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<bool>(@"LockoutEnabled")
                        .HasColumnType(@"bit");

                    // LockoutEnd is stored as datetimeoffset, which keeps the offset. Every other
                    // time in this model is datetime2, which has none.
                    b.Property<System.DateTimeOffset?>(@"LockoutEnd")
                        .HasColumnType(@"datetimeoffset");

                    b.Property<string>(@"Name")
                        .HasColumnType(@"nvarchar(64)")
                        .HasMaxLength(64);

                    b.Property<string>(@"NormalizedEmail")
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.Property<string>(@"NormalizedUserName")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.Property<string>(@"PasswordHash")
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    // Phone numbers are capped at 16 characters, and SQL Server rejects a longer
                    // value on insert or update.
                    b.Property<string>(@"PhoneNumber")
                        .HasColumnType(@"nvarchar(16)")
                        .HasMaxLength(16);

                    b.Property<bool>(@"PhoneNumberConfirmed")
                        .HasColumnType(@"bit");

                    b.Property<string>(@"SecurityStamp")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.Property<string>(@"Surname")
                        .HasColumnType(@"nvarchar(64)")
                        .HasMaxLength(64);

                    b.Property<System.Guid?>(@"TenantId")
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<bool>(@"TwoFactorEnabled")
                        .HasColumnType(@"bit");

                    b.Property<string>(@"UserName")
                        .IsRequired()
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.HasKey(@"Id");

                    b.ToTable(@"Users", @"framework");
                });

            // This is the only entity from the Contracts namespace, and the one whose column this
            // migration changes.
            modelBuilder.Entity(@"MicroAbp.Platform.Contracts.Db.DataChangeLogs", b =>
                {
                    // ValueGeneratedOnAdd makes EF Core supply a Guid on insert when the property
                    // still holds its default, so callers may leave it unset.
                    b.Property<System.Guid>(@"Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType(@"uniqueidentifier");

                    b.Property<System.DateTime>(@"CreationTime")
                        .HasColumnType(@"datetime2");

                    b.Property<System.Guid?>(@"CreatorId")
                        .HasColumnType(@"uniqueidentifier");

                    // nvarchar(36) is the state Up produces. After Down the database is back at
                    // 450 while this model still says 36, because it describes the state after Up.
                    b.Property<string>(@"DataId")
                        .HasColumnType(@"nvarchar(36)")
                        .HasMaxLength(36);

                    // Old and New hold at most 256 characters each, and UserName at most 24. SQL
                    // Server rejects longer strings on insert.
                    b.Property<string>(@"New")
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.Property<string>(@"Old")
                        .HasColumnType(@"nvarchar(256)")
                        .HasMaxLength(256);

                    b.Property<string>(@"UserName")
                        .HasColumnType(@"nvarchar(24)")
                        .HasMaxLength(24);

                    b.HasKey(@"Id");

                    // Because DataId is indexed, Up alters a column that sits under an index. At 2
                    // bytes per nvarchar character, the 36-character limit bounds each index key
                    // value at 72 bytes.
                    b.HasIndex(@"DataId");

                    // No schema is given, so the table lives in the database user's default schema
                    // rather than in framework or platform. Up and Down likewise name no schema
                    // when they address it.
                    b.ToTable(@"DataChangeLogs");
                });

            // This second pass over the entity names only adds foreign keys; the properties and
            // keys set above stay as they are. Both links here cascade, so deleting either an
            // organization unit or a role deletes the linking rows.
            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.OrganizationUnitRoles", b =>
                {
                    b.HasOne(@"MicroAbp.Platform.Applications.Db.OrganizationUnits", @"OrganizationUnit")
                        .WithMany(@"OrganizationUnitRoles")
                        .HasForeignKey(@"OrganizationUnitId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne(@"MicroAbp.Platform.Applications.Db.Roles", @"Role")
                        .WithMany(@"OrganizationUnitRoles")
                        .HasForeignKey(@"RoleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.OrganizationUnits", b =>
                {
                    // This self-reference is optional: ParentId is nullable and no OnDelete is
                    // recorded, so the database takes no action on children. Deleting a unit that
                    // still has children fails unless their ParentId is cleared first. EF Core
                    // does that itself only for children it is tracking.
                    b.HasOne(@"MicroAbp.Platform.Applications.Db.OrganizationUnits", @"Parent")
                        .WithMany(@"InverseParent")
                        .HasForeignKey(@"ParentId");
                });

            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.RoleClaims", b =>
                {
                    // A RoleClaims row requires its role and is deleted along with it.
                    b.HasOne(@"MicroAbp.Platform.Applications.Db.Roles", @"Role")
                        .WithMany(@"RoleClaims")
                        .HasForeignKey(@"RoleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.UserClaims", b =>
                {
                    // Required and cascading: a UserClaims row cannot exist without its user and
                    // is deleted with it.
                    b.HasOne(@"MicroAbp.Platform.Applications.Db.Users", @"User")
                        .WithMany(@"UserClaims")
                        .HasForeignKey(@"UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.UserLogins", b =>
                {
                    // UserId is also the leading primary-key column, so the cascade removes every
                    // login under that user.
                    b.HasOne(@"MicroAbp.Platform.Applications.Db.Users", @"User")
                        .WithMany(@"UserLogins")
                        .HasForeignKey(@"UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.UserOrganizationUnits", b =>
                {
                    // Two cascading paths reach this table, one from OrganizationUnits and one
                    // from Users. Deleting either side removes the pair.
                    b.HasOne(@"MicroAbp.Platform.Applications.Db.OrganizationUnits", @"OrganizationUnit")
                        .WithMany(@"UserOrganizationUnits")
                        .HasForeignKey(@"OrganizationUnitId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne(@"MicroAbp.Platform.Applications.Db.Users", @"User")
                        .WithMany(@"UserOrganizationUnits")
                        .HasForeignKey(@"UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.UserRoles", b =>
                {
                    // As with OrganizationUnitRoles, deleting a role or a user removes the
                    // matching UserRoles rows.
                    b.HasOne(@"MicroAbp.Platform.Applications.Db.Roles", @"Role")
                        .WithMany(@"UserRoles")
                        .HasForeignKey(@"RoleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne(@"MicroAbp.Platform.Applications.Db.Users", @"User")
                        .WithMany(@"UserRoles")
                        .HasForeignKey(@"UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity(@"MicroAbp.Platform.Applications.Db.UserTokens", b =>
                {
                    // Tokens go with their user too, which makes all five foreign keys to Users in
                    // this model cascading.
                    b.HasOne(@"MicroAbp.Platform.Applications.Db.Users", @"User")
                        .WithMany(@"UserTokens")
                        .HasForeignKey(@"UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
        }
    }
}
