/*
 * An empty exception type that the tests expect when a lambda calls a method.
 */
using System;

namespace PowerfulExtensions.Helpers
{
    public class MemberException : Exception
    {
    }
}
