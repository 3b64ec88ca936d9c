// Stand-in for DevExpress XPO: LINQ over the stored, non-deleted objects of a class (LINQ to objects).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace DevExpress.Xpo
{
    public class XPQuery<T> : IOrderedQueryable<T>
    {
        private readonly XPQueryProvider provider;
        private readonly Expression expression;

        public XPQuery(Session session)
        {
            provider = new XPQueryProvider(session);
            expression = Expression.Constant(this);
        }

        internal XPQuery(XPQueryProvider provider, Expression expression)
        {
            this.provider = provider;
            this.expression = expression;
        }

        public Session Session { get { return provider.Session; } }
        public Type ElementType { get { return typeof(T); } }
        public Expression Expression { get { return expression; } }
        public IQueryProvider Provider { get { return provider; } }

        public IEnumerator<T> GetEnumerator()
        {
            return provider.Execute<IEnumerable<T>>(expression).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// Replaces the query roots by the session's objects and runs the query with LINQ to objects. As in a
    /// SQL-backed query, navigation through a null reference yields null/default instead of throwing, and
    /// Max/Min/Sum/Average over no rows yield the default value (0).
    /// </summary>
    internal class XPQueryProvider : IQueryProvider
    {
        private static readonly string[] aggregates = { "Max", "Min", "Sum", "Average" };

        public XPQueryProvider(Session session)
        {
            Session = session;
        }

        public Session Session { get; private set; }

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
        {
            return new XPQuery<TElement>(this, expression);
        }

        public IQueryable CreateQuery(Expression expression)
        {
            var elementType = expression.Type.GetInterfaces().Concat(new[] { expression.Type })
                .First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GetGenericArguments()[0];
            return (IQueryable)Activator.CreateInstance(typeof(XPQuery<>).MakeGenericType(elementType),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { this, expression }, null);
        }

        public TResult Execute<TResult>(Expression expression)
        {
            var rewritten = new Rewriter(Session).Visit(expression);
            if (typeof(IQueryable).IsAssignableFrom(rewritten.Type))
            {
                return (TResult)(object)Expression.Lambda<Func<IQueryable>>(Expression.Convert(rewritten, typeof(IQueryable))).Compile()();
            }
            try
            {
                return Expression.Lambda<Func<TResult>>(Expression.Convert(rewritten, typeof(TResult))).Compile()();
            }
            catch (Exception e)
            {
                var call = expression as MethodCallExpression;
                if ((e.GetBaseException() is InvalidOperationException) && call != null
                    && call.Method.DeclaringType == typeof(Queryable) && aggregates.Contains(call.Method.Name))
                    return default(TResult);
                throw;
            }
        }

        public object Execute(Expression expression)
        {
            return Execute<object>(expression);
        }

        private class Rewriter : ExpressionVisitor
        {
            private readonly Session session;

            public Rewriter(Session session)
            {
                this.session = session;
            }

            protected override Expression VisitConstant(ConstantExpression node)
            {
                var type = node.Type;
                if (node.Value != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(XPQuery<>)
                    && ((IQueryable)node.Value).Expression == node)
                {
                    var elementType = type.GetGenericArguments()[0];
                    var objects = session.GetObjects(elementType);
                    var typed = typeof(Enumerable).GetMethod("Cast").MakeGenericMethod(elementType).Invoke(null, new object[] { objects });
                    var queryable = typeof(Queryable).GetMethods().First(m => m.Name == "AsQueryable" && m.IsGenericMethod)
                        .MakeGenericMethod(elementType).Invoke(null, new[] { typed });
                    return Expression.Constant(queryable, typeof(IQueryable<>).MakeGenericType(elementType));
                }
                return base.VisitConstant(node);
            }

            // x.Ref.Member becomes (x.Ref == null ? default : x.Ref.Member) for paths that start at a lambda parameter.
            protected override Expression VisitMember(MemberExpression node)
            {
                var inner = Visit(node.Expression);
                var result = node.Update(inner);
                // Only member chains that begin at a lambda parameter get the null guard. A method
                // called on the guarded value, such as Name.StartsWith when Ref is null, still
                // throws NullReferenceException here; XPO would translate that call to SQL and
                // never dereference the null in memory.
                if (inner is MemberExpression && !inner.Type.IsValueType && StartsAtParameter(inner))
                    return Expression.Condition(Expression.Equal(inner, Expression.Constant(null, inner.Type)),
                        Expression.Default(node.Type), result);
                return result;
            }

            private static bool StartsAtParameter(Expression e)
            {
                while (e is MemberExpression) e = ((MemberExpression)e).Expression;
                return e is ParameterExpression;
            }
        }
    }
}
