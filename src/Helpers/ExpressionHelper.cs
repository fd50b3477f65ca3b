/*
 * Compiles the lambda again on every call, applies it to obj and returns the result as an object.
 */
using System;
using System.Linq.Expressions;

namespace PowerfulExtensions.Helpers
{
    public static class ExpressionHelper
    {
        public static object GetValue<T>(this Expression<Func<T, object>> exp, T obj)
        {
            return exp.Compile()(obj);
        }
    }
}
