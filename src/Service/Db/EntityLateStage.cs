using FreeRedis;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using RALNOZA.Base.Model.Entity;
using RALNOZA.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RALNOZA.Base.Service.Db
{
    /// <summary>
    /// 保存前对跟踪实体的处理
    /// </summary>
    public static class EntityLateStage
    {
        /// <summary>
        /// 记录变更日志,填写审计字段,删除改为软删除
        /// </summary>
        public static void LateStage(IEnumerable<EntityEntry> entries, LoginUser loginUser)
        {
            var changeLogs = new List<EntityEntry>();
            foreach (var entry in entries.Where(e => e.State == EntityState.Modified).ToList())
            {
                LogInfo[] logInfos = entry.Properties
                    .Where(p => p.IsModified && !Equals(p.OriginalValue, p.CurrentValue))
                    .Select(p => (Property: p, Tracking: p.Metadata.PropertyInfo?.GetCustomAttribute<ChangeTrackingAttribute>()))
                    .Where(p => p.Tracking != null)
                    .Select(p => new LogInfo { Key = p.Tracking.Label, OldValue = p.Property.OriginalValue?.ToString(), NewValue = p.Property.CurrentValue?.ToString() })
                    .ToArray();
                if (logInfos.Length > 0)
                {
                    // 从属类型的主键即所属实体的Id
                    changeLogs.Add(entry.Context.Add(new DataChangeLogsEntity
                    {
                        DataId = entry.Properties.First(p => p.Metadata.IsPrimaryKey()).CurrentValue.ToString(),
                        UserName = loginUser.Name,
                        LogInfos = logInfos
                    }));
                }
            }

            foreach (var entry in entries.Concat(changeLogs).Where(e => e.Entity is BaseEntity).ToList())
            {
                switch (entry.State)
                {
                    case EntityState.Added:
                        if (((BaseEntity)entry.Entity).Id == Guid.Empty)
                        {
                            SetValue(entry, nameof(BaseEntity.Id), Guid.NewGuid());
                        }
                        SetValue(entry, nameof(BaseEntity.CreationTime), DateTime.Now);
                        SetValue(entry, nameof(BaseEntity.CreatorId), loginUser.Id);
                        break;
                    case EntityState.Modified:
                        SetValue(entry, nameof(BaseEntity.LastModificationTime), DateTime.Now);
                        SetValue(entry, nameof(BaseEntity.LastModifierId), loginUser.Id);
                        break;
                    case EntityState.Deleted when entry.Entity is FullEntity:
                        entry.State = EntityState.Unchanged;
                        foreach (var owned in entry.References.Select(r => r.TargetEntry).Where(t => t != null && t.Metadata.IsOwned()))
                        {
                            owned.State = EntityState.Unchanged;
                        }
                        SetValue(entry, nameof(FullEntity.IsDeleted), true);
                        SetValue(entry, nameof(FullEntity.DeleterId), loginUser.Id);
                        SetValue(entry, nameof(FullEntity.DeletionTime), DateTime.Now);
                        break;
                }
            }
        }

        /// <summary>
        /// 把用户的缓存属性写入Redis,删除的用户移除缓存
        /// </summary>
        public static void LastCache(IEnumerable<EntityEntry> entries, RedisClient redisClient)
        {
            foreach (var entry in entries.Where(e => e.Entity is Users && e.State is EntityState.Added or EntityState.Modified).ToList())
            {
                var user = (Users)entry.Entity;
                if (user.IsDeleted)
                {
                    redisClient.Del(user.CacheKey);
                }
                else
                {
                    redisClient.HSet(user.CacheKey, user.CachePropertys.ToDictionary(name => name, name => Convert.ToString(entry.Property(name).CurrentValue)));
                }
            }
        }

        /// <summary>
        /// 经由EF映射的属性赋值:子类隐藏的同名属性以子类为准,未映射的属性跳过
        /// </summary>
        private static void SetValue(EntityEntry entry, string name, object value)
        {
            if (entry.Metadata.FindProperty(name) != null)
            {
                entry.Property(name).CurrentValue = value;
            }
        }
    }
}
