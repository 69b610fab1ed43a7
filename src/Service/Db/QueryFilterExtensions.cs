using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Query;
using System;
using System.Linq.Expressions;

namespace RALNOZA.Base.Service.Db
{
    public static class QueryFilterExtensions
    {
        /// <summary>
        /// 按基类或接口给实体加查询过滤;每个类型一个命名过滤,与实体已有的过滤同时生效
        /// </summary>
        public static EntityTypeBuilder AddQueryFilter<T>(this EntityTypeBuilder builder, Expression<Func<T, bool>> filter)
        {
            var entity = Expression.Parameter(builder.Metadata.ClrType, filter.Parameters[0].Name);
            var body = ReplacingExpressionVisitor.Replace(filter.Parameters[0], Expression.Convert(entity, typeof(T)), filter.Body);
            return builder.HasQueryFilter(typeof(T).Name, Expression.Lambda(body, entity));
        }
    }
}
