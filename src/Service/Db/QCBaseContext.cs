/*
 * Maps a set of framework and application tables with Entity Framework Core and seeds roles and a
 * menu tree. The constructor captures the logged-in user, a configuration flag and a Redis client;
 * later steps read these fields. Every save is routed through EntityLateStage: first with the
 * user, then with the Redis client, and only then does the base save write to the database. Model
 * building adds two global query filters: a soft-delete filter on FullEntity types, and a
 * per-provider filter on IProviders types when the flag is on. That second filter reads the
 * captured user's ProvidersId.
 */
using FreeRedis;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using RALNOZA.Base.Model.Entity;
using RALNOZA.Base.Model.Entity.Employee;
using RALNOZA.Utils;
using System.Threading;
using System.Threading.Tasks;

namespace RALNOZA.Base.Service.Db
{
    public class QCBaseContext : DbContext
    {
        /// <summary>
        /// Injected per context instance. The save overrides hand it to EntityLateStage, and the
        /// provider query filter reads its ProvidersId at query time.
        /// </summary>
        private readonly LoginUser loginUser;
        /// <summary>
        /// Read only in OnModelCreating. EF Core builds the model once per context type and caches
        /// it, so the value seen by the first context decides whether the provider filter exists at
        /// all.
        /// </summary>
        private readonly bool openProvidersModel;
        /// <summary>
        /// Passed only to EntityLateStage.LastCache during saves; this class issues no Redis
        /// commands of its own.
        /// </summary>
        private readonly RedisClient redisClient;

        public QCBaseContext(DbContextOptions<QCBaseContext> options, LoginUser loginUser, IConfiguration configuration, RedisClient redisClient) 
            : base(options)
        {
            this.loginUser = loginUser;
            // GetValue<bool> returns false when the key is missing, so provider filtering is off
            // unless the setting is present and true.
            this.openProvidersModel = configuration.GetValue<bool>("OpenProvidersModel");
            this.redisClient = redisClient;
        }

        /// <summary>
        /// The DbSet properties that are initialised with default! only silence nullable warnings;
        /// EF Core assigns real sets when the context is constructed.
        /// </summary>
        public virtual DbSet<ClueUserEntity> ClueUsers { get; set; } = default!;
        public virtual DbSet<OperationLogEntity> OperationLogs { get; set; } = default!;
        public virtual DbSet<ClueEntity> Clues { get; set; } = default!;
        public virtual DbSet<UserRoles> UserRoles { get; set; } = default!;
        public virtual DbSet<DataChangeLogsEntity> DataChangeLogs { get; set; } = default!;
        public virtual DbSet<RALNOZA.Base.Model.Entity.Sys.SysMenuEntity> SysMenus { get; set; } = default!;
        public virtual DbSet<RALNOZA.Base.Model.Entity.Sys.SysRoleMenu> SysRoleMenus { get; set; } = default!;
        public virtual DbSet<RALNOZA.Base.Model.Entity.Test> Tests { get; set; } = default!;
        public virtual DbSet<EmployeeBankCard> EmployeeBankCards { get; set; } = default!;
        public virtual DbSet<EmployeeExtend> EmployeeExtends { get; set; } = default!;
        public virtual DbSet<IDCardNo> IDCardNos { get; set; } = default!;
        public virtual DbSet<RALNOZA.Base.Model.Entity.Sys.SysLog> SysLogs { get; set; } = default!;
        public virtual DbSet<RALNOZA.Base.Model.Entity.IM.IMUser> IMUsers { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.IM.IMMessage> IMMessages { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.ProvidersEntity> Providers { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.UserTag> UserTags { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.NfcIdNo> NfcIdNos { get; set; }

        public virtual DbSet<Roles> Roles { get; set; } = default!;

        public virtual DbSet<DataDictionaryEntity> DataDictionaryEntities { get; set; } = default!;

        public virtual DbSet<UserLogins> UserLogins { get; set; } = default!;

        public virtual DbSet<Users> Users { get; set; } = default!;
        public virtual DbSet<RALNOZA.Base.Model.Entity.Sys.SysPermissionEntity> SysPermissions { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.Employee.EmployeeEvent> EmployeeEvents { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.Sys.BlackList> BlackLists { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.Report> Reports { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.ReportStoreUser> ReportStoreUsers { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.ReportCustomerUser> ReportCustomerUsers { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.ReportDetail> ReportDetails { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.ReportAnalysis> ReportAnalysis { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.ProviderUser> ProviderUsers { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.Message.MessagePush> MessagePushes { get; set; }
        public virtual DbSet<RALNOZA.Base.Model.Entity.Message.MessageUser> MessageUsers { get; set; }
        /// <summary>
        /// Runs for every context instance, on top of the options passed to the constructor.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Outside production, SQL and other EF Core logging is routed to
            // DbLoggerFactory.DebugLogFactory; in production no logger factory is added here.
            if (!AlUtils.IsProduction)
            {
                optionsBuilder.UseLoggerFactory(DbLoggerFactory.DebugLogFactory);
            }
        }
        /// <summary>
        /// EF Core's SaveChangesAsync(CancellationToken) forwards to this overload, so async saves
        /// reach it whichever async overload is called.
        /// </summary>
        public override Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess, CancellationToken cancellationToken = default)
        {
            // Both EntityLateStage calls run before the base save, so anything they change on
            // tracked entries is part of the same write. Entries() triggers change detection, so
            // edits made since the last detection are visible to them.
            EntityLateStage.LateStage(this.ChangeTracker.Entries(), this.loginUser);
            // Called after LateStage. Entries() is enumerated again, so LastCache sees the entries
            // as they stand after LateStage ran.
            EntityLateStage.LastCache(this.ChangeTracker.Entries(), this.redisClient);
            return base.SaveChangesAsync(acceptAllChangesOnSuccess, cancellationToken);
        }
        /// <summary>
        /// The parameterless SaveChanges() forwards here, so the synchronous path applies the same
        /// two EntityLateStage steps in the same order as the async one.
        /// </summary>
        public override int SaveChanges(bool acceptAllChangesOnSuccess)
        {
            EntityLateStage.LateStage(this.ChangeTracker.Entries(), this.loginUser);
            EntityLateStage.LastCache(this.ChangeTracker.Entries(), this.redisClient);
            return base.SaveChanges(acceptAllChangesOnSuccess);
        }

        /// <summary>
        /// Fluent configuration here takes precedence over attributes and conventions. Tables are
        /// split across the framework and platform schemas, and entities with no mapping below keep
        /// EF Core's default table names.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<IDCardNo>(entity =>
            {
                // IdCard is an owned type, so its properties are stored in the IDCardNo table by
                // default and the three indexes below are created on those columns.
                entity.OwnsOne((p) => p.IdCard, (info) =>
                {
                    info.HasIndex(o => o.Name);
                    info.HasIndex(o => o.IdCardNo);
                    info.HasIndex(o => o.Code);
                });
            });
            modelBuilder.Entity<DataChangeLogsEntity>(entity =>
            {
                // A non-unique index on DataId, so looking up change-log rows for one record
                // avoids a full scan.
                entity.HasIndex(e => e.DataId);
            });
            modelBuilder.Entity<RALNOZA.Base.Model.Entity.ClaimTypes>(entity =>
            {
                entity.ToTable("ClaimTypes", "framework");

                // ValueGeneratedNever means EF Core will not create the key. Code must set Id
                // before adding a ClaimTypes row, or it is saved with the property's default
                // value.
                entity.Property(e => e.Id).ValueGeneratedNever();

                entity.Property(e => e.ConcurrencyStamp).IsRequired().HasMaxLength(256);

                entity.Property(e => e.Description).HasMaxLength(256);

                entity.Property(e => e.Name).IsRequired().HasMaxLength(256);

                entity.Property(e => e.Regex).HasMaxLength(512);

                entity.Property(e => e.RegexDescription).HasMaxLength(128);
            });

            modelBuilder.Entity<RALNOZA.Base.Model.Entity.DataDictionaryEntity>(entity =>
            {
                entity.ToTable("DataDictionary", "platform");

                entity.Property(e => e.Id).ValueGeneratedNever();

                entity.Property(e => e.DataTitle).IsRequired();

                entity.Property(e => e.Remark).IsRequired().HasMaxLength(500);
            });

            modelBuilder.Entity<RALNOZA.Base.Model.Entity.OrganizationUnitRoles>(entity =>
            {
                // A composite key of OrganizationUnitId and RoleId, so the same pair can exist
                // only once; adding a duplicate pair to a context that already tracks it throws.
                entity.HasKey(e => new { e.OrganizationUnitId, e.RoleId });

                entity.ToTable("OrganizationUnitRoles", "framework");
            });

            modelBuilder.Entity<RALNOZA.Base.Model.Entity.OrganizationUnits>(entity =>
            {
                entity.ToTable("OrganizationUnits", "framework");

                entity.Property(e => e.Id).ValueGeneratedNever();

                entity.Property(e => e.Code).IsRequired().HasMaxLength(95);

                entity.Property(e => e.ConcurrencyStamp).HasMaxLength(40);

                entity.Property(e => e.DisplayName).IsRequired().HasMaxLength(128);

                // The default is SQL Server T-SQL, so new rows get false in the database when no
                // value is sent; the expression is specific to SQL Server.
                entity.Property(e => e.IsDeleted).IsRequired().HasDefaultValueSql("(CONVERT([bit],(0)))");

                // A self-reference: ParentId points to another OrganizationUnits row and
                // InverseParent holds the children, forming a tree.
                entity.HasOne(d => d.Parent)
                    .WithMany(p => p.InverseParent)
                    .HasForeignKey(d => d.ParentId);
            });

            modelBuilder.Entity<RALNOZA.Base.Model.Entity.PermissionGrants>(entity =>
            {
                entity.ToTable("PermissionGrants", "framework");

                entity.Property(e => e.Id).ValueGeneratedNever();

                entity.Property(e => e.Name).IsRequired().HasMaxLength(128);

                entity.Property(e => e.ProviderKey).IsRequired().HasMaxLength(64);

                entity.Property(e => e.ProviderName).IsRequired().HasMaxLength(64);
            });

            modelBuilder.Entity<RALNOZA.Base.Model.Entity.PermissionOrganizations>(entity =>
            {
                entity.ToTable("PermissionOrganizations", "platform");

                entity.Property(e => e.Id).ValueGeneratedNever();

                entity.Property(e => e.Name).IsRequired().HasMaxLength(100);
            });




            modelBuilder.Entity<RALNOZA.Base.Model.Entity.RoleClaims>(entity =>
            {
                entity.ToTable("RoleClaims", "framework");

                entity.Property(e => e.Id).ValueGeneratedNever();

                entity.Property(e => e.ClaimType).IsRequired().HasMaxLength(256);

                entity.Property(e => e.ClaimValue).HasMaxLength(1024);
            });

            modelBuilder.Entity<RALNOZA.Base.Model.Entity.Roles>(entity =>
            {
                entity.ToTable("Roles", "framework");

                entity.Property(e => e.Id).ValueGeneratedNever();

                entity.Property(e => e.ConcurrencyStamp).IsRequired().HasMaxLength(256);

                entity.Property(e => e.Name).IsRequired().HasMaxLength(256);

                entity.Property(e => e.NormalizedName).IsRequired().HasMaxLength(256);

                // Seed rows created by migrations with these fixed ids. Changing an id or a value
                // here makes the next migration update or delete and reinsert rows, so ids other
                // tables refer to must stay as they are.
                entity.HasData(new Roles("C9874348-226E-4C25-85B4-7A6536322151", "管理员", true),
                    new Roles("AAA7BE3D-AFDE-4DB0-90F7-88B41FC4E405", "安置专员", true),
                    new Roles("410811B9-FD3F-419C-8A4E-030DCDA36043", "安置管理员", true),
                    new Roles("E44E3ED3-AE2F-4C01-876A-A6D4B13B093B", "客服专员", true),
                    new Roles("6812958E-B58F-4889-87B6-2B085A6FAD1A", "客服管理员", true),
                    new Roles("EDE99A42-9AD0-470B-ABF2-96B688E57255", "业务专员", true),
                    new Roles("B06A088C-D9BA-44B2-955B-B6246F2755BA", "业务管理员", true),
                    new Roles("97BB1665-0244-4C66-8DF7-46F5D74B41C2", "财务专员", true),
                    new Roles("E7DE480E-33B5-4DB5-AA80-7BDE2BDB0978", "财务管理员", true));
            });

            modelBuilder.Entity<RALNOZA.Base.Model.Entity.Settings>(entity =>
            {
                entity.ToTable("Settings", "framework");

                entity.Property(e => e.Id).ValueGeneratedNever();

                entity.Property(e => e.Name).IsRequired().HasMaxLength(128);

                entity.Property(e => e.ProviderKey).HasMaxLength(64);

                entity.Property(e => e.ProviderName).HasMaxLength(64);

                entity.Property(e => e.Value).IsRequired().HasMaxLength(2048);
            });

            modelBuilder.Entity<RALNOZA.Base.Model.Entity.UserClaims>(entity =>
            {
                entity.ToTable("UserClaims", "framework");

                entity.Property(e => e.Id).ValueGeneratedNever();

                entity.Property(e => e.ClaimType).IsRequired().HasMaxLength(256);

                entity.Property(e => e.ClaimValue).HasMaxLength(1024);
            });

            modelBuilder.Entity<RALNOZA.Base.Model.Entity.UserLogins>(entity =>
            {
                // The key is UserId plus LoginProvider, so each user can hold one login per
                // provider; ProviderKey is required but not part of the key.
                entity.HasKey(e => new { e.UserId, e.LoginProvider });

                entity.ToTable("UserLogins", "framework");

                entity.Property(e => e.LoginProvider).HasMaxLength(64);

                entity.Property(e => e.ProviderDisplayName).HasMaxLength(128);

                entity.Property(e => e.ProviderKey).IsRequired().HasMaxLength(196);
            });

            modelBuilder.Entity<RALNOZA.Base.Model.Entity.UserOrganizationUnits>(entity =>
            {

                // Composite key of OrganizationUnitId and UserId, so a user is linked to a unit at
                // most once. The relationship below makes OrganizationUnitId a foreign key to
                // OrganizationUnits.
                entity.HasKey(e => new { e.OrganizationUnitId, e.UserId });

                entity.ToTable("UserOrganizationUnits", "framework");

                entity.HasOne(d => d.OrganizationUnit)
                    .WithMany(p => p.UserOrganizationUnits)
                    .HasForeignKey(d => d.OrganizationUnitId);
            });

            modelBuilder.Entity<RALNOZA.Base.Model.Entity.UserRoles>(entity =>
            {
                // One row per user and role pair; assigning the same role to a user twice violates
                // this key.
                entity.HasKey(e => new { e.UserId, e.RoleId });
                entity.ToTable("UserRoles", "framework");
            });

            modelBuilder.Entity<RALNOZA.Base.Model.Entity.UserTokens>(entity =>
            {
                // A token is identified by user, login provider and token name together, so one
                // user can store several named tokens per provider.
                entity.HasKey(e => new { e.UserId, e.LoginProvider, e.Name });

                entity.ToTable("UserTokens", "framework");

                entity.Property(e => e.LoginProvider).HasMaxLength(64);

                entity.Property(e => e.Name).HasMaxLength(128);
            });

            modelBuilder.Entity<RALNOZA.Base.Model.Entity.Users>(entity =>
            {
                entity.ToTable("Users", "framework");

                // As with the other framework tables, Users ids come from the application, not the
                // database.
                entity.Property(e => e.Id).ValueGeneratedNever();

                entity.Property(e => e.Email).HasMaxLength(256);

                entity.Property(e => e.IdCardNo).HasMaxLength(64);

                entity.Property(e => e.PasswordHash).HasMaxLength(256);

                entity.Property(e => e.PhoneNumber).HasMaxLength(16);

                entity.Property(e => e.SecurityStamp).IsRequired().HasMaxLength(256);

                entity.Property(e => e.Surname).HasMaxLength(64);

                entity.Property(e => e.UserName).IsRequired().HasMaxLength(256);

                // These column defaults apply only when the insert omits the column; EF Core still
                // sends a value for a non-default CLR value.
                entity.Property(e => e.AccessFailedCount).HasDefaultValue(0);

                entity.Property(e => e.IsDeleted).HasDefaultValue(false);

                entity.Property(e => e.Avatar).HasMaxLength(512);

                entity.Property(e => e.LockoutEnabled).HasDefaultValue(false);

                entity.Property(e => e.TwoFactorEnabled).HasDefaultValue(false);

                entity.Property(e => e.PhoneNumberConfirmed).HasDefaultValue(false);

                entity.Property(e => e.EmailConfirmed).HasDefaultValue(false);
            });
          
          // SysMenuEntity uses MenuId as its key instead of the conventional Id.
          modelBuilder.Entity<RALNOZA.Base.Model.Entity.Sys.SysMenuEntity>(entity =>
            {
                entity.HasKey(e => e.MenuId);

                entity.Property(e => e.Icon).HasMaxLength(50);

                entity.Property(e => e.Name).HasMaxLength(50);

                // Perms holds comma-separated permission strings such as
                // sys:user:list,sys:user:info, so each string counts towards the 500-character
                // limit.
                entity.Property(e => e.Perms).HasMaxLength(500);

                entity.Property(e => e.Url).HasMaxLength(200);

                // Seeds a menu tree through the second argument, the parent id. Menu 1 has a null
                // parent and is the root. Items 2, 3, 4, 5, 27, 29 and 30 hang under 1, and
                // buttons 15 to 26 hang under 2, 3 and 4 in groups of four. Each seeded parent id
                // must exist in this list, and migrations change rows when these values change.
                entity.HasData(new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("1", null, "系统管理", null, null, RALNOZA.Base.Model.Entity.Sys.MenuType.目录, "system", 0),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("2", "1", "管理员列表", "sys/user", null, RALNOZA.Base.Model.Entity.Sys.MenuType.菜单, "admin", 1),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("3", "1", "角色管理", "sys/role", null, RALNOZA.Base.Model.Entity.Sys.MenuType.菜单, "role", 2),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("4", "1", "菜单管理", "sys/menu", null, RALNOZA.Base.Model.Entity.Sys.MenuType.菜单, "menu", 3),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("5", "1", "数据权限管理", "sys/property", null, RALNOZA.Base.Model.Entity.Sys.MenuType.菜单, "menu", 4),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("15", "2", "查看", null, "sys:user:list,sys:user:info", RALNOZA.Base.Model.Entity.Sys.MenuType.按钮, null, 0),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("16", "2", "新增", null, "sys:user:save,sys:role:select", RALNOZA.Base.Model.Entity.Sys.MenuType.按钮, null, 0),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("17", "2", "修改", null, "sys:user:update,sys:role:select", RALNOZA.Base.Model.Entity.Sys.MenuType.按钮, null, 0),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("18", "2", "删除", null, "sys:user:delete", RALNOZA.Base.Model.Entity.Sys.MenuType.按钮, null, 0),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("19", "3", "查看", null, "sys:role:list,sys:role:info", RALNOZA.Base.Model.Entity.Sys.MenuType.按钮, null, 0),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("20", "3", "新增", null, "sys:role:save,sys:menu:list", RALNOZA.Base.Model.Entity.Sys.MenuType.按钮, null, 0),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("21", "3", "修改", null, "sys:role:update,sys:menu:list", RALNOZA.Base.Model.Entity.Sys.MenuType.按钮, null, 0),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("22", "3", "删除", null, "sys:role:delete", RALNOZA.Base.Model.Entity.Sys.MenuType.按钮, null, 0),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("23", "4", "查看", null, "sys:menu:list,sys:menu:info", RALNOZA.Base.Model.Entity.Sys.MenuType.按钮, null, 0),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("24", "4", "新增", null, "sys:menu:save,sys:menu:select", RALNOZA.Base.Model.Entity.Sys.MenuType.按钮, null, 0),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("25", "4", "修改", null, "sys:menu:update,sys:menu:select", RALNOZA.Base.Model.Entity.Sys.MenuType.按钮, null, 0),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("26", "4", "删除", null, "sys:menu:delete", RALNOZA.Base.Model.Entity.Sys.MenuType.按钮, null, 0),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("27", "1", "参数管理", "sys/config", "sys:config:list,sys:config:info,sys:config:save,sys:config:update,sys:config:delete", RALNOZA.Base.Model.Entity.Sys.MenuType.菜单, "config", 6),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("29", "1", "系统日志", "sys/log", "sys:log:list", RALNOZA.Base.Model.Entity.Sys.MenuType.菜单, "log", 7),
                    new RALNOZA.Base.Model.Entity.Sys.SysMenuEntity("30", "1", "文件上传", "oss/oss", "sys:oss:all", RALNOZA.Base.Model.Entity.Sys.MenuType.菜单, "oss", 6));

            });

            // Visits every entity type in the model, owned types included, after all explicit
            // configuration above, so types mapped only by convention are covered too.
            foreach (var entityType in modelBuilder.Model.GetEntityTypes())
            {
                // Matches any CLR type that derives from FullEntity, not just FullEntity itself.
                if (typeof(FullEntity).IsAssignableFrom(entityType.ClrType))
                {
                    // Ordinary queries on such types hide rows whose IsDeleted is true. Comparing
                    // with != true keeps rows with a false flag, and also rows with a null flag if
                    // the property is nullable. IgnoreQueryFilters() in a query bypasses this.
                    modelBuilder.Entity(entityType.ClrType).AddQueryFilter<FullEntity>(e => e.IsDeleted != true);
                }
                // The flag is checked while the model is built, so changing the setting has no
                // effect on a model that is already built and cached.
                if (openProvidersModel)
                {
                    if (typeof(IProviders).IsAssignableFrom(entityType.ClrType))
                    {
                        // loginUser is a field of this context, so EF Core reads ProvidersId from
                        // the current context's user each time a query runs, not once at model
                        // build. A type that is both FullEntity and IProviders gets both
                        // AddQueryFilter calls.
                        modelBuilder.Entity(entityType.ClrType).AddQueryFilter<IProviders>(e => e.ProvidersId == loginUser.ProvidersId);
                    }
                }
            }
        }
    }
}
