/*
 * Makes six flag and counter columns of the framework.Users table non-nullable with a default, and
 * can undo that change. Up runs six independent AlterColumn operations, one per column, and Down
 * replays them in the same order with nullable set back to true. BuildTargetModel describes the
 * complete entity model as it stands once Up has run. Entity Framework Core uses that model to
 * know the model state this migration leaves behind. No state is shared between the three methods;
 * the migration framework calls either Up or Down, never both in one step.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using RALNOZA.Base.Model.Entity;
using RALNOZA.Base.Service.Db;

namespace RALNOZA.Base.Service.Migrations
{
    /// <summary>
    /// The DbContext attribute ties this migration to QCBaseContext, so only that context's
    /// migration history applies it. The Migration attribute's identifier is the key recorded in
    /// the history table; its leading digits fix where the migration falls in the sequence.
    /// </summary>
    [DbContext(typeof(QCBaseContext))]
    [Migration("20210320054854_8")]
    public class AlterUserFlagColumns : Migration
    {
        /// <summary>
        /// Each call moves one column from a nullable type to a non-nullable one and supplies a
        /// default value, so a row inserted without that column still gets a value. The oldClrType,
        /// oldType and oldNullable arguments describe the column as it was before this step, so the
        /// operation carries both the before and after shapes.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // nameof yields the bare member name, here TwoFactorEnabled, so the column name
            // follows the Users property as long as the property and column share a name. The
            // default of false means an insert that omits this flag stores false.
            migrationBuilder.AlterColumn<bool>(
                name: nameof(Users.TwoFactorEnabled),
                schema: "framework",
                table: "Users",
                nullable: false,
                defaultValue: false,
                oldClrType: typeof(bool),
                oldType: "bit",
                oldNullable: true);

            // Same shape as the previous call: the bit column stays bit, only nullability changes,
            // and the default is false.
            migrationBuilder.AlterColumn<bool>(
                name: nameof(Users.PhoneNumberConfirmed),
                schema: "framework",
                table: "Users",
                nullable: false,
                defaultValue: false,
                oldClrType: typeof(bool),
                oldType: "bit",
                oldNullable: true);

            // LockoutEnabled follows the same pattern. The target model below also maps it as a
            // non-nullable bool, so the two stay in step.
            migrationBuilder.AlterColumn<bool>(
                name: nameof(Users.LockoutEnabled),
                schema: "framework",
                table: "Users",
                nullable: false,
                defaultValue: false,
                oldClrType: typeof(bool),
                oldType: "bit",
                oldNullable: true);

            // IsDeleted becomes a required bit with default false. The target model maps
            // Users.IsDeleted as a plain bool, which only fits once this column can no longer hold
            // NULL.
            migrationBuilder.AlterColumn<bool>(
                name: nameof(Users.IsDeleted),
                schema: "framework",
                table: "Users",
                nullable: false,
                defaultValue: false,
                oldClrType: typeof(bool),
                oldType: "bit",
                oldNullable: true);

            // EmailConfirmed gets the same treatment as the other bit flags; after Up, each of the
            // five bit columns altered here is non-nullable with default false.
            migrationBuilder.AlterColumn<bool>(
                name: nameof(Users.EmailConfirmed),
                schema: "framework",
                table: "Users",
                nullable: false,
                defaultValue: false,
                oldClrType: typeof(bool),
                oldType: "bit",
                oldNullable: true);

            // The counter is an int rather than a bit, so the default is the integer 0. For
            // example, a user row inserted without AccessFailedCount starts at 0.
            migrationBuilder.AlterColumn<int>(
                name: nameof(Users.AccessFailedCount),
                schema: "framework",
                table: "Users",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: true);
        }

        /// <summary>
        /// Down reverses Up column by column, in the same order. It restores nullability and passes
        /// no defaultValue argument. Column names are written as literal strings here rather than
        /// through nameof, so they must match the names Up used for the rollback to reach the same
        /// columns.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the new state is described here: type bit, nullable. oldClrType records that
            // the column was a bool before the rollback.
            migrationBuilder.AlterColumn<bool>(
                name: "TwoFactorEnabled",
                schema: "framework",
                table: "Users",
                type: "bit",
                nullable: true,
                oldClrType: typeof(bool));

            // Reverts PhoneNumberConfirmed to a nullable bit, mirroring the second Up call.
            migrationBuilder.AlterColumn<bool>(
                name: "PhoneNumberConfirmed",
                schema: "framework",
                table: "Users",
                type: "bit",
                nullable: true,
                oldClrType: typeof(bool));

            // Reverts LockoutEnabled to a nullable bit, mirroring the third Up call.
            migrationBuilder.AlterColumn<bool>(
                name: "LockoutEnabled",
                schema: "framework",
                table: "Users",
                type: "bit",
                nullable: true,
                oldClrType: typeof(bool));

            // Reverts IsDeleted to a nullable bit. After this, the column can again hold NULL,
            // while the target model of this migration maps the property as non-nullable.
            migrationBuilder.AlterColumn<bool>(
                name: "IsDeleted",
                schema: "framework",
                table: "Users",
                type: "bit",
                nullable: true,
                oldClrType: typeof(bool));

            // Reverts EmailConfirmed to a nullable bit, mirroring the fifth Up call.
            migrationBuilder.AlterColumn<bool>(
                name: "EmailConfirmed",
                schema: "framework",
                table: "Users",
                type: "bit",
                nullable: true,
                oldClrType: typeof(bool));

            // Reverts AccessFailedCount to a nullable int. This is the only int column in the set,
            // so its type is int rather than bit.
            migrationBuilder.AlterColumn<int>(
                name: "AccessFailedCount",
                schema: "framework",
                table: "Users",
                type: "int",
                nullable: true,
                oldClrType: typeof(int));
        }

        /// <summary>
        /// Builds the full entity model that exists after this migration. Properties and keys are
        /// declared in one Entity call per type, and a second Entity call for a type adds its
        /// relationships. Entity Framework merges both calls for the same type name into one entity
        /// definition.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // MaxIdentifierLength of 128 matches the SQL Server limit on identifier length. The
            // IdentityColumn strategy only governs integer keys, and every key declared below is a
            // Guid, so it does not cover any of these keys.
            modelBuilder
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.5")
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Properties with IsRequired map to NOT NULL columns. Strings without it, such as
            // Description, may be NULL. Non-nullable value types such as bool and int are required
            // by their type alone.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.ClaimTypes", b =>
            {
                // This Guid key has no ValueGeneratedOnAdd, so the model does not mark it as
                // generated on insert and the key value is expected to be set before saving.
                b.Property<Guid>($"{nameof(ClaimTypes.Id)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(ClaimTypes.ConcurrencyStamp)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                b.Property<DateTime>($"{nameof(ClaimTypes.CreationTime)}")
                    .HasColumnType("datetime2");

                b.Property<Guid?>($"{nameof(ClaimTypes.CreatorId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(ClaimTypes.Description)}")
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                b.Property<string>($"{nameof(ClaimTypes.ExtraProperties)}")
                    .HasColumnType("nvarchar(max)");

                b.Property<bool>($"{nameof(ClaimTypes.IsStatic)}")
                    .HasColumnType("bit");

                b.Property<DateTime?>($"{nameof(ClaimTypes.LastModificationTime)}")
                    .HasColumnType("datetime2");

                b.Property<Guid?>($"{nameof(ClaimTypes.LastModifierId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(ClaimTypes.Name)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                b.Property<string>($"{nameof(ClaimTypes.Regex)}")
                    .HasColumnType("nvarchar(512)")
                    .HasMaxLength(512);

                b.Property<string>($"{nameof(ClaimTypes.RegexDescription)}")
                    .HasColumnType("nvarchar(128)")
                    .HasMaxLength(128);

                b.Property<bool>($"{nameof(ClaimTypes.Required)}")
                    .HasColumnType("bit");

                b.Property<int>($"{nameof(ClaimTypes.ValueType)}")
                    .HasColumnType("int");

                // The primary key is the single Id column; no other index is declared for this
                // table.
                b.HasKey($"{nameof(ClaimTypes.Id)}");


                // The second argument puts the table in the framework schema, which most tables in
                // this model share.
                b.ToTable("ClaimTypes", "framework");
            });

            // The Id of this entity, and of Test below, is marked ValueGeneratedOnAdd, so Entity
            // Framework Core can create the Guid on insert when none is set. The other Guid keys
            // in this model lack that mark.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.DataChangeLogsEntity", b =>
            {
                b.Property<Guid>($"{nameof(DataChangeLogsEntity.Id)}")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<DateTime>(nameof(DataChangeLogsEntity.CreationTime))
                    .HasColumnType("datetime2");

                b.Property<Guid?>(nameof(DataChangeLogsEntity.CreatorId))
                    .HasColumnType("uniqueidentifier");

                // A length of 36 fits a Guid in its standard text form: 32 hex digits plus 4
                // hyphens. A Guid turned into a string therefore fits exactly.
                b.Property<string>(nameof(DataChangeLogsEntity.DataId))
                    .HasColumnType("nvarchar(36)")
                    .HasMaxLength(36);

                b.Property<string>(nameof(DataChangeLogsEntity.Logs))
                    .HasColumnType("nvarchar(4000)")
                    .HasMaxLength(4000);

                b.Property<string>(nameof(DataChangeLogsEntity.UserName))
                    .HasColumnType("nvarchar(24)")
                    .HasMaxLength(24);

                b.HasKey(nameof(DataChangeLogsEntity.Id));

                // The index on DataId supports looking up all log rows for one data item without
                // scanning the table.
                b.HasIndex(nameof(DataChangeLogsEntity.DataId));

                // No schema is passed, so this table lands in the database's default schema rather
                // than framework or platform.
                b.ToTable("DataChangeLogs");
            });

            // DataTitle and Remark are both required strings, so an entry needs values for both,
            // even an empty string, to be saved.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.DataDictionaryEntity", b =>
            {
                b.Property<Guid>($"{nameof(DataDictionaryEntity.Id)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<DateTime>(nameof(DataDictionaryEntity.CreationTime))
                    .HasColumnType("datetime2");

                b.Property<Guid?>(nameof(DataDictionaryEntity.CreatorId))
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(DataDictionaryEntity.DataTitle)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                b.Property<int>($"{nameof(DataDictionaryEntity.DataType)}")
                    .HasColumnType("int");

                b.Property<int>($"{nameof(DataDictionaryEntity.DataValue)}")
                    .HasColumnType("int");

                // IsValid is a nullable bool with no IsRequired call, so the column accepts NULL
                // as a third state besides true and false.
                b.Property<bool?>($"{nameof(DataDictionaryEntity.IsValid)}")
                    .HasColumnType("bit");

                b.Property<DateTime?>(nameof(DataDictionaryEntity.LastModificationTime))
                    .HasColumnType("datetime2");

                b.Property<Guid?>(nameof(DataDictionaryEntity.LastModifierId))
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(DataDictionaryEntity.Remark)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(500)")
                    .HasMaxLength(500);

                b.HasKey(nameof(DataDictionaryEntity.Id));

                // This table, together with PermissionOrganizations, sits in the platform schema
                // rather than framework.
                b.ToTable("DataDictionary", "platform");
            });

            // This is a join entity between organization units and roles, keyed by the pair of ids
            // instead of its own Id column.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.OrganizationUnitRoles", b =>
            {
                b.Property<Guid>($"{nameof(OrganizationUnitRoles.OrganizationUnitId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<Guid>($"{nameof(OrganizationUnitRoles.RoleId)}")
                    .HasColumnType("uniqueidentifier");

                // nameof(Users.CreationTime) evaluates to the plain string CreationTime, so the
                // column name is the same as if this entity's own member were named. The same
                // holds for CreatorId and TenantId below.
                b.Property<DateTime>(nameof(Users.CreationTime))
                    .HasColumnType("datetime2");

                b.Property<Guid?>(nameof(Users.CreatorId))
                    .HasColumnType("uniqueidentifier");

                b.Property<Guid?>(nameof(Users.TenantId))
                    .HasColumnType("uniqueidentifier");

                // The composite key (OrganizationUnitId, RoleId) lets a role be linked to a unit
                // at most once. A second link for the same pair violates the key.
                b.HasKey($"{nameof(OrganizationUnitRoles.OrganizationUnitId)}", $"{nameof(OrganizationUnitRoles.RoleId)}");

                // The key's index leads with OrganizationUnitId, so lookups by unit are served by
                // it. RoleId, the second key column, needs this separate index for lookups by
                // role.
                b.HasIndex($"{nameof(OrganizationUnitRoles.RoleId)}");

                b.ToTable("OrganizationUnitRoles", "framework");
            });

            // Organization units form a tree through ParentId. The relationship that links them is
            // declared in the second OrganizationUnits block below.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.OrganizationUnits", b =>
            {
                b.Property<Guid>($"{nameof(OrganizationUnits.Id)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(OrganizationUnits.Code)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(95)")
                    .HasMaxLength(95);

                b.Property<string>(nameof(OrganizationUnits.ConcurrencyStamp))
                    .HasColumnType("nvarchar(40)")
                    .HasMaxLength(40);

                b.Property<DateTime>(nameof(OrganizationUnits.CreationTime))
                    .HasColumnType("datetime2");

                b.Property<Guid?>(nameof(OrganizationUnits.CreatorId))
                    .HasColumnType("uniqueidentifier");

                b.Property<Guid?>(nameof(OrganizationUnits.DeleterId))
                    .HasColumnType("uniqueidentifier");

                b.Property<DateTime?>(nameof(OrganizationUnits.DeletionTime))
                    .HasColumnType("datetime2");

                b.Property<string>($"{nameof(OrganizationUnits.DisplayName)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(128)")
                    .HasMaxLength(128);

                b.Property<string>(nameof(OrganizationUnits.ExtraProperties))
                    .HasColumnType("nvarchar(max)");

                // The CLR type is bool?, yet IsRequired makes the column NOT NULL.
                // ValueGeneratedOnAdd combined with the SQL default lets the database fill in
                // false, converted from 0 to bit, when an insert supplies no value.
                b.Property<bool?>(nameof(OrganizationUnits.IsDeleted))
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("(CONVERT([bit],(0)))");

                b.Property<DateTime?>(nameof(OrganizationUnits.LastModificationTime))
                    .HasColumnType("datetime2");

                b.Property<Guid?>(nameof(OrganizationUnits.LastModifierId))
                    .HasColumnType("uniqueidentifier");

                // ParentId is nullable, so a unit can exist with no parent.
                b.Property<Guid?>(nameof(OrganizationUnits.ParentId))
                    .HasColumnType("uniqueidentifier");

                b.Property<Guid?>(nameof(OrganizationUnits.TenantId))
                    .HasColumnType("uniqueidentifier");

                b.HasKey(nameof(OrganizationUnits.Id));

                // The index on ParentId supports finding the direct children of a unit.
                b.HasIndex(nameof(OrganizationUnits.ParentId));

                b.ToTable("OrganizationUnits", "framework");
            });

            // Name, ProviderName and ProviderKey are all required, so each grant row must name a
            // permission and the provider it applies to. No index or relationship is declared for
            // this table.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.PermissionGrants", b =>
            {
                b.Property<Guid>($"{nameof(PermissionGrants.Id)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(PermissionGrants.Name)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(128)")
                    .HasMaxLength(128);

                b.Property<string>($"{nameof(PermissionGrants.ProviderKey)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(64)")
                    .HasMaxLength(64);

                b.Property<string>($"{nameof(PermissionGrants.ProviderName)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(64)")
                    .HasMaxLength(64);
                b.Property<Guid?>($"{nameof(PermissionGrants.TenantId)}")
                    .HasColumnType("uniqueidentifier");

                // Only Id forms the key, so the model itself does not stop two rows from holding
                // the same name and provider pair.
                b.HasKey($"{nameof(PermissionGrants.Id)}");

                b.ToTable("PermissionGrants", "framework");
            });

            // UserId is a non-nullable Guid, while OrganizationId and OrganizationUserId may be
            // NULL. No foreign keys are declared for these ids in this model.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.PermissionOrganizations", b =>
            {
                b.Property<Guid>($"{nameof(PermissionOrganizations.Id)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<DateTime>($"{nameof(PermissionOrganizations.CreationTime)}")
                    .HasColumnType("datetime2");

                b.Property<Guid?>($"{nameof(PermissionOrganizations.CreatorId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<DateTime?>($"{nameof(PermissionOrganizations.LastModificationTime)}")
                    .HasColumnType("datetime2");

                b.Property<Guid?>($"{nameof(PermissionOrganizations.LastModifierId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(PermissionOrganizations.Name)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)")
                    .HasMaxLength(100);

                b.Property<Guid?>($"{nameof(PermissionOrganizations.OrganizationId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<Guid?>($"{nameof(PermissionOrganizations.OrganizationUserId)}")
                    .HasColumnType("uniqueidentifier");

                // Because UserId is a non-nullable value type, every row carries a user id even
                // though no relationship to Users is declared.
                b.Property<Guid>($"{nameof(PermissionOrganizations.UserId)}")
                    .HasColumnType("uniqueidentifier");

                b.HasKey($"{nameof(PermissionOrganizations.Id)}");

                // Placed in the platform schema, like DataDictionary.
                b.ToTable("PermissionOrganizations", "platform");
            });

            // Role claims pair a required claim type of up to 256 characters with an optional
            // value of up to 1024 characters.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.RoleClaims", b =>
            {
                b.Property<Guid>($"{nameof(RoleClaims.Id)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(RoleClaims.ClaimType)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                b.Property<string>($"{nameof(RoleClaims.ClaimValue)}")
                    .HasColumnType("nvarchar(1024)")
                    .HasMaxLength(1024);

                b.Property<Guid>($"{nameof(RoleClaims.RoleId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<Guid?>($"{nameof(RoleClaims.TenantId)}")
                    .HasColumnType("uniqueidentifier");

                b.HasKey($"{nameof(RoleClaims.Id)}");

                // The index on RoleId backs the foreign key to Roles declared further down and
                // speeds fetching all claims of a role.
                b.HasIndex($"{nameof(RoleClaims.RoleId)}");

                b.ToTable("RoleClaims", "framework");
            });

            // Roles carries a required ConcurrencyStamp and a required NormalizedName next to
            // Name, so saving a role needs all three.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.Roles", b =>
            {
                b.Property<Guid>($"{nameof(Roles.Id)}")
                    .HasColumnType("uniqueidentifier");

                // Here ConcurrencyStamp is required and limited to 256 characters. On Users the
                // same member name maps to an optional nvarchar(max), so the two tables differ in
                // this column.
                b.Property<string>($"{nameof(Roles.ConcurrencyStamp)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                b.Property<string>($"{nameof(Roles.ExtraProperties)}")
                    .HasColumnType("nvarchar(max)");

                b.Property<bool>($"{nameof(Roles.IsDefault)}")
                    .HasColumnType("bit");

                b.Property<bool>($"{nameof(Roles.IsPublic)}")
                    .HasColumnType("bit");

                b.Property<bool>($"{nameof(Roles.IsStatic)}")
                    .HasColumnType("bit");

                b.Property<string>($"{nameof(Roles.Name)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                b.Property<string>($"{nameof(Roles.NormalizedName)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                b.Property<Guid?>($"{nameof(Roles.TenantId)}")
                    .HasColumnType("uniqueidentifier");

                b.HasKey($"{nameof(Roles.Id)}");

                b.ToTable("Roles", "framework");
            });

            // Settings stores Name and Value as required. ProviderName and ProviderKey may be
            // NULL, so a row can exist without a provider.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.Settings", b =>
            {
                b.Property<Guid>($"{nameof(Settings.Id)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(Settings.Name)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(128)")
                    .HasMaxLength(128);

                // Both provider columns are capped at 64 characters, the same size
                // PermissionGrants uses for its provider columns.
                b.Property<string>($"{nameof(Settings.ProviderKey)}")
                    .HasColumnType("nvarchar(64)")
                    .HasMaxLength(64);

                b.Property<string>($"{nameof(Settings.ProviderName)}")
                    .HasColumnType("nvarchar(64)")
                    .HasMaxLength(64);

                b.Property<string>($"{nameof(Settings.Value)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(2048)")
                    .HasMaxLength(2048);

                b.HasKey($"{nameof(Settings.Id)}");

                b.ToTable("Settings", "framework");
            });

            // Test has soft-delete columns (IsDeleted, DeleterId, DeletionTime) like Users and
            // OrganizationUnits. Its IsDeleted is a plain bool, so it is NOT NULL by type alone.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.Test", b =>
            {
                // Like DataChangeLogsEntity.Id, this key may be created on insert.
                b.Property<Guid>($"{nameof(Test.Id)}")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<DateTime>($"{nameof(Test.CreationTime)}")
                    .HasColumnType("datetime2");

                b.Property<Guid?>($"{nameof(Test.CreatorId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<Guid?>($"{nameof(Test.DeleterId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<DateTime?>($"{nameof(Test.DeletionTime)}")
                    .HasColumnType("datetime2");

                b.Property<bool>($"{nameof(Test.IsDeleted)}")
                    .HasColumnType("bit");

                b.Property<DateTime?>($"{nameof(Test.LastModificationTime)}")
                    .HasColumnType("datetime2");

                b.Property<Guid?>($"{nameof(Test.LastModifierId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(Test.Name)}")
                    .HasColumnType("nvarchar(max)");

                b.HasKey($"{nameof(Test.Id)}");

                // The table name is the plural Tests, and no schema is given, so it lands in the
                // default schema.
                b.ToTable("Tests");
            });

            // User claims mirror role claims in shape, with UserId taking the place of RoleId.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.UserClaims", b =>
            {
                b.Property<Guid>($"{nameof(UserClaims.Id)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(UserClaims.ClaimType)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                b.Property<string>($"{nameof(UserClaims.ClaimValue)}")
                    .HasColumnType("nvarchar(1024)")
                    .HasMaxLength(1024);

                b.Property<Guid?>(nameof(UserClaims.TenantId))
                    .HasColumnType("uniqueidentifier");

                b.Property<Guid>($"{nameof(UserClaims.UserId)}")
                    .HasColumnType("uniqueidentifier");

                b.HasKey($"{nameof(UserClaims.Id)}");

                // The index on UserId backs the cascade relationship to Users declared below.
                b.HasIndex($"{nameof(UserClaims.UserId)}");

                b.ToTable("UserClaims", "framework");
            });

            // LoginProvider has no IsRequired call, but as part of the primary key it still cannot
            // hold NULL. ProviderKey is explicitly required.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.UserLogins", b =>
            {
                b.Property<Guid>($"{nameof(UserLogins.UserId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(UserLogins.LoginProvider)}")
                    .HasColumnType("nvarchar(64)")
                    .HasMaxLength(64);

                b.Property<string>($"{nameof(UserLogins.ProviderDisplayName)}")
                    .HasColumnType("nvarchar(128)")
                    .HasMaxLength(128);

                b.Property<string>($"{nameof(UserLogins.ProviderKey)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(196)")
                    .HasMaxLength(196);

                b.Property<Guid?>(nameof(UserLogins.TenantId))
                    .HasColumnType("uniqueidentifier");

                // The composite key (UserId, LoginProvider) allows one login per provider per
                // user. UserId leads the key, so lookups by user need no extra index.
                b.HasKey($"{nameof(UserLogins.UserId)}", $"{nameof(UserLogins.LoginProvider)}");

                b.ToTable("UserLogins", "framework");
            });

            // Same join-table layout as OrganizationUnitRoles, linking users instead of roles to
            // units.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.UserOrganizationUnits", b =>
            {
                b.Property<Guid>($"{nameof(UserOrganizationUnits.OrganizationUnitId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<Guid>($"{nameof(UserOrganizationUnits.UserId)}")
                    .HasColumnType("uniqueidentifier");

                // Here again nameof on Users members yields the plain names CreationTime,
                // CreatorId and TenantId for this join table's audit columns.
                b.Property<DateTime>(nameof(Users.CreationTime))
                    .HasColumnType("datetime2");

                b.Property<Guid?>(nameof(Users.CreatorId))
                    .HasColumnType("uniqueidentifier");

                b.Property<Guid?>(nameof(Users.TenantId))
                    .HasColumnType("uniqueidentifier");

                // The pair (OrganizationUnitId, UserId) is unique, so a user belongs to a given
                // unit at most once.
                b.HasKey($"{nameof(UserOrganizationUnits.OrganizationUnitId)}", $"{nameof(UserOrganizationUnits.UserId)}");

                // UserId is the second key column, so it gets its own index for listing a user's
                // units.
                b.HasIndex($"{nameof(UserOrganizationUnits.UserId)}");

                b.ToTable("UserOrganizationUnits", "framework");
            });

            // User-role links carry only the two ids and a TenantId, with no audit columns.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.UserRoles", b =>
            {
                b.Property<Guid>($"{nameof(UserRoles.UserId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<Guid>($"{nameof(UserRoles.RoleId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<Guid?>($"{nameof(UserRoles.TenantId)}")
                    .HasColumnType("uniqueidentifier");

                // The key leads with UserId, which covers lookups by user. The RoleId index on the
                // next line covers lookups by role.
                b.HasKey($"{nameof(UserRoles.UserId)}", $"{nameof(UserRoles.RoleId)}");

                b.HasIndex($"{nameof(UserRoles.RoleId)}");

                b.ToTable("UserRoles", "framework");
            });

            // Tokens are identified by user, provider and token name together. Value is an
            // unbounded nvarchar(max).
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.UserTokens", b =>
            {
                b.Property<Guid>($"{nameof(UserTokens.UserId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(UserTokens.LoginProvider)}")
                    .HasColumnType("nvarchar(64)")
                    .HasMaxLength(64);

                b.Property<string>($"{nameof(UserTokens.Name)}")
                    .HasColumnType("nvarchar(128)")
                    .HasMaxLength(128);

                b.Property<Guid?>($"{nameof(UserTokens.TenantId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>($"{nameof(UserTokens.Value)}")
                    .HasColumnType("nvarchar(max)");

                // The three-column key means one user can hold several tokens from one provider,
                // as long as each has a different Name. For example, (user, provider, a) and
                // (user, provider, b) can coexist.
                b.HasKey($"{nameof(UserTokens.UserId)}", $"{nameof(UserTokens.LoginProvider)}", $"{nameof(UserTokens.Name)}");

                b.ToTable("UserTokens", "framework");
            });

            // The Users shape here matches the result of Up: AccessFailedCount and the five flag
            // columns are plain non-nullable bool or int properties.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.Users", b =>
            {
                b.Property<Guid>($"{nameof(Users.Id)}")
                    .HasColumnType("uniqueidentifier");

                // A non-nullable int, consistent with Up having removed NULL from this column with
                // a default of 0.
                b.Property<int>($"{nameof(Users.AccessFailedCount)}")
                    .HasColumnType("int");

                b.Property<string>($"{nameof(Users.ConcurrencyStamp)}")
                    .HasColumnType("nvarchar(max)");

                b.Property<DateTime>($"{nameof(Users.CreationTime)}")
                    .HasColumnType("datetime2");

                b.Property<Guid?>($"{nameof(Users.CreatorId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<Guid?>($"{nameof(Users.DeleterId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<DateTime?>($"{nameof(Users.DeletionTime)}")
                    .HasColumnType("datetime2");

                b.Property<string>($"{nameof(Users.Email)}")
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                b.Property<bool>($"{nameof(Users.EmailConfirmed)}")
                    .HasColumnType("bit");

                b.Property<string>($"{nameof(Users.ExtraProperties)}")
                    .HasColumnType("nvarchar(max)");

                // IsDeleted is a plain bool here, while OrganizationUnits declares a required
                // bool? with a database default.
                b.Property<bool>($"{nameof(Users.IsDeleted)}")
                    .HasColumnType("bit");

                b.Property<DateTime?>($"{nameof(Users.LastModificationTime)}")
                    .HasColumnType("datetime2");

                b.Property<Guid?>($"{nameof(Users.LastModifierId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<bool>($"{nameof(Users.LockoutEnabled)}")
                    .HasColumnType("bit");

                b.Property<DateTimeOffset?>($"{nameof(Users.LockoutEnd)}")
                    .HasColumnType("datetimeoffset");

                // Name, NormalizedEmail and NormalizedUserName are named by string literals rather
                // than nameof. Only NormalizedUserName of the three is required.
                b.Property<string>("Name")
                    .HasColumnType("nvarchar(64)")
                    .HasMaxLength(64);

                b.Property<string>("NormalizedEmail")
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                // NormalizedUserName and UserName are both required and both capped at 256
                // characters.
                b.Property<string>("NormalizedUserName")
                    .IsRequired()
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                b.Property<string>($"{nameof(Users.PasswordHash)}")
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                b.Property<string>($"{nameof(Users.PhoneNumber)}")
                    .HasColumnType("nvarchar(16)")
                    .HasMaxLength(16);

                b.Property<bool>($"{nameof(Users.PhoneNumberConfirmed)}")
                    .HasColumnType("bit");

                b.Property<string>($"{nameof(Users.SecurityStamp)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                b.Property<string>($"{nameof(Users.Surname)}")
                    .HasColumnType("nvarchar(64)")
                    .HasMaxLength(64);

                b.Property<Guid?>($"{nameof(Users.TenantId)}")
                    .HasColumnType("uniqueidentifier");

                b.Property<bool>($"{nameof(Users.TwoFactorEnabled)}")
                    .HasColumnType("bit");

                b.Property<string>($"{nameof(Users.UserName)}")
                    .IsRequired()
                    .HasColumnType("nvarchar(256)")
                    .HasMaxLength(256);

                b.HasKey($"{nameof(Users.Id)}");

                b.ToTable("Users", "framework");
            });

            // The relationship section starts here. Each block reopens an entity already declared
            // above and adds its foreign keys. Both relationships on this join entity are required
            // and cascade, so deleting a unit or a role removes its link rows.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.OrganizationUnitRoles", b =>
            {
                // The navigation names OrganizationUnit on this side and OrganizationUnitRoles on
                // the unit side; the OrganizationUnitId foreign key is what ties them.
                b.HasOne("RALNOZA.Base.Model.Entity.OrganizationUnits", "OrganizationUnit")
                    .WithMany($"{nameof(OrganizationUnits.OrganizationUnitRoles)}")
                    .HasForeignKey($"{nameof(OrganizationUnitRoles.OrganizationUnitId)}")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // Role-side half of the join: deleting a role deletes the OrganizationUnitRoles
                // rows that reference it through RoleId.
                b.HasOne("RALNOZA.Base.Model.Entity.Roles", "Role")
                    .WithMany("OrganizationUnitRoles")
                    .HasForeignKey($"{nameof(OrganizationUnitRoles.RoleId)}")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            // A self-reference that builds the unit tree. Parent points up and InverseParent
            // collects a unit's children.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.OrganizationUnits", b =>
            {
                // No OnDelete or IsRequired call is made, so the relationship stays optional, in
                // line with the nullable ParentId.
                b.HasOne("RALNOZA.Base.Model.Entity.OrganizationUnits", $"{nameof(OrganizationUnits.Parent)}")
                    .WithMany($"{nameof(OrganizationUnits.InverseParent)}")
                    .HasForeignKey($"{nameof(OrganizationUnits.ParentId)}");
            });

            // Deleting a role cascades to all of its RoleClaims rows.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.RoleClaims", b =>
            {
                b.HasOne("RALNOZA.Base.Model.Entity.Roles", $"{nameof(RoleClaims.Role)}")
                    .WithMany("RoleClaims")
                    .HasForeignKey($"{nameof(RoleClaims.RoleId)}")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            // Deleting a user cascades to the user's claims.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.UserClaims", b =>
            {
                b.HasOne("RALNOZA.Base.Model.Entity.Users", $"{nameof(UserClaims.User)}")
                    .WithMany("UserClaims")
                    .HasForeignKey($"{nameof(UserClaims.UserId)}")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            // Deleting a user cascades to the user's external logins.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.UserLogins", b =>
            {
                b.HasOne("RALNOZA.Base.Model.Entity.Users", $"{nameof(UserLogins.User)}")
                    .WithMany("UserLogins")
                    .HasForeignKey($"{nameof(UserLogins.UserId)}")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            // Both halves of this join are required and cascade. Removing either the unit or the
            // user removes the membership row.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.UserOrganizationUnits", b =>
            {
                b.HasOne("RALNOZA.Base.Model.Entity.OrganizationUnits", $"{nameof(UserOrganizationUnits.OrganizationUnit)}")
                    .WithMany($"{nameof(OrganizationUnits.UserOrganizationUnits)}")
                    .HasForeignKey($"{nameof(UserOrganizationUnits.OrganizationUnitId)}")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("RALNOZA.Base.Model.Entity.Users", $"{nameof(UserOrganizationUnits.User)}")
                    .WithMany("UserOrganizationUnits")
                    .HasForeignKey($"{nameof(UserOrganizationUnits.UserId)}")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            // Deleting a role removes its user assignments, and deleting a user removes theirs.
            // Either side alone is enough to drop a UserRoles row.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.UserRoles", b =>
            {
                b.HasOne("RALNOZA.Base.Model.Entity.Roles", "Role")
                    .WithMany("UserRoles")
                    .HasForeignKey($"{nameof(UserRoles.RoleId)}")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("RALNOZA.Base.Model.Entity.Users", "User")
                    .WithMany($"{nameof(Users.UserRoles)}")
                    .HasForeignKey($"{nameof(UserRoles.UserId)}")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            // Tokens hang off Users through UserId, the leading column of their composite key.
            modelBuilder.Entity("RALNOZA.Base.Model.Entity.UserTokens", b =>
            {
                // Cascade delete here means removing a user also removes every token stored for
                // that user.
                b.HasOne("RALNOZA.Base.Model.Entity.Users", $"{nameof(UserTokens.User)}")
                    .WithMany("UserTokens")
                    .HasForeignKey($"{nameof(UserTokens.UserId)}")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });
        }
    }
}
