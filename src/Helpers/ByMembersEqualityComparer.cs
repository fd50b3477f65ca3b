/*
 * Compares two T by the values a set of member lambdas yield, and builds hashes from the same
 * values so equal objects hash alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace PowerfulExtensions.Helpers
{
    public class ByMembersEqualityComparer<T> : IEqualityComparer<T>
    {
        private readonly Expression<Func<T, object>>[] _expressions;

        public ByMembersEqualityComparer(params Expression<Func<T, object>>[] expressions)
        {
            _expressions = expressions;
        }

        public bool Equals(T x, T y)
        {
            // With no lambdas, falls back to plain object equality.
            if (!_expressions.Any())
                return object.Equals(x, y);

            if (x == null || y == null)
                return x == null && y == null;

            foreach (Expression<Func<T, object>> exp in _expressions)
            {
                var xVal = exp.GetValue(x);
                var yVal = exp.GetValue(y);

                if (!Equals(xVal, yVal))
                    return false;
            }

            return true;
        }

        public int GetHashCode(T obj)
        {
            // Default input, such as null, hashes to 0 without evaluating any member.
            if (object.Equals(default(T), obj))
                return 0;

            var hash = 0;

            foreach (var exp in _expressions)
            {
                var val = exp.GetValue(obj);
                if (val != null)
                    hash = hash ^ val.GetHashCode();
            }

            return hash;
        }
    }
}
