/*
 * Returns the name of the field or property a lambda selects, taken from its expression tree
 * without running it.
 */
using System;
using System.Linq.Expressions;
using PowerfulExtensions.Helpers;

namespace PowerfulExtensions.ClassMembers
{
    public static class MemberHelper
    {
        public static string GetName<T>(Expression<Func<T>> exp)
        {
            return ((MemberExpression) exp.Body).Member.Name;
        }

        public static string GetName<TObject>(Expression<Func<TObject, object>> exp)
        {
            if (exp.Body is MemberExpression)
                return ((MemberExpression) exp.Body).Member.Name;
            // For x => x.Id with an int Id, boxing to object wraps the member in a conversion
            // node.
            if (exp.Body is UnaryExpression)
                return ((MemberExpression) ((UnaryExpression) exp.Body).Operand).Member.Name;
            
            throw new MemberException();
        }
    }
}
