/*
 * Reads one non-inherited attribute of type T from a member or type; the lambda and type overloads
 * each find a MemberInfo and pass it to the MemberInfo extension.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using PowerfulExtensions.Helpers;

namespace PowerfulExtensions.Attributes
{
    public static class AttributeHelper
    {
        public static T GetAttribute<T>(this MemberInfo memberInfo) where T : Attribute
        {
            // Takes the first match unchecked, so the member must carry T.
            return (T) memberInfo.GetCustomAttributes(typeof(T), false)[0];
        }

        public static T GetAttribute<T>(Expression<Func<object>> exp) where T : Attribute
        {
            if (exp.Body is MemberExpression)
                return ((MemberExpression) exp.Body).Member.GetAttribute<T>();
            // Boxing a value-type member adds a Convert node.
            if (exp.Body is UnaryExpression)
                return ((MemberExpression) ((UnaryExpression) exp.Body).Operand).Member.GetAttribute<T>();

            throw new MemberException();
        }

        public static TAttribute GetAttribute<TClass, TAttribute>() where TAttribute : Attribute
        {
            return typeof (TClass).GetAttribute<TAttribute>();
        }
    }
}
