/*
 * Maps an entity namespace string to one of three DbContext types and resolves that context from
 * an IServiceScope, an IServiceProvider or the global EngineContext; it also builds
 * single-property equality predicates. Any namespace other than the three listed throws
 * NotImplementedException.
 */
using LorlaNor.Core.Infrastructure;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using Microsoft.Extensions.DependencyInjection;

namespace LorlaNor.Data
{
    public static class DbHelper
    {

        public static DbContext GetContext(this IServiceScope scope, string contextNameSpace)
            => contextNameSpace switch
            {
                "EntityModel.Internal" => (InternalContextBase)scope.ServiceProvider.GetService(typeof(InternalContextBase))!,
                "EntityModel.CheckList" => (CheckListContextBase)scope.ServiceProvider.GetService(typeof(CheckListContextBase))!,
                "EntityModel.Log" => (LogContextBase)scope.ServiceProvider.GetService(typeof(LogContextBase))!,
                _ => throw new NotImplementedException(),
            };

        public static DbContext GetContext(this IServiceProvider _serviceProvider, string contextNameSpace)
        => contextNameSpace switch
        {
            "EntityModel.Internal" => (InternalContextBase)_serviceProvider.GetService(typeof(InternalContextBase))!,
            "EntityModel.CheckList" => (CheckListContextBase)_serviceProvider.GetService(typeof(CheckListContextBase))!,
            "EntityModel.Log" => (LogContextBase)_serviceProvider.GetService(typeof(LogContextBase))!,
            _ => throw new NotImplementedException(),
        };

        /// <summary>
        /// CustomRepository passes typeof(TEntity).Namespace here, so entity classes must sit
        /// directly in one of these namespaces; a sub-namespace falls to the throwing default arm.
        /// </summary>
        internal static DbContext GetContext(string contextNameSpace)
            => contextNameSpace switch
            {
                "EntityModel.Internal" => EngineContext.Current.Resolve<InternalContextBase>(),
                "EntityModel.CheckList" => EngineContext.Current.Resolve<CheckListContextBase>(),
                "EntityModel.Log" => EngineContext.Current.Resolve<LogContextBase>(),
                _ => throw new NotImplementedException(),
            };

        internal static Expression<Func<T, bool>> GetExpression<T>(string propertyName, object value)
        {
            var param = Expression.Parameter(typeof(T), typeof(T).Name);

            var propertyExpr = Expression.Property(param, propertyName);
            // The result is T => T.propertyName == value, with the parameter named after the type.
            // For a type with an int? Id, passing "Id" and 5 yields Id == 5, where Convert turns
            // the boxed int into int? so the types match. An unknown property name makes
            // Expression.Property throw ArgumentException.
            var val_ConstExpr = Expression.Convert(Expression.Constant(value), propertyExpr.Type);

            var body = Expression.Equal(propertyExpr, val_ConstExpr);
            var expression = Expression.Lambda<Func<T, bool>>(body, param);

            return expression;
        }

    }
}
