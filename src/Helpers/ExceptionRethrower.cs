/*
 * Throws a new exception of the same type, with the original's message and the original as
 * InnerException; a type lacking a (string, Exception) constructor is thrown unchanged.
 */
using System;
using System.Reflection;

namespace Renrizo.Catalog.EltaNo.Helpers
{
    internal static class ExceptionRethrower
    {
        internal static void Rethrow(this Exception exception)
        {
            Type exceptionType = exception.GetType();
            ConstructorInfo ctor = exceptionType.GetConstructor(new[] { typeof(string), typeof(Exception) });

            throw ctor != null ?
                (Exception)ctor.Invoke(new object[] { exception.Message, exception }) :
                exception;
        }
    }
}
