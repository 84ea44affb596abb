// Stand-in for the maker's library Torderel.PDFToolsSDK.PDFException: the SDK's method trace, written to
// System.Diagnostics.Trace (its listeners decide where it goes).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using Torderel.PDFToolsSDK.PDFException.Basics;

namespace Torderel.PDFToolsSDK.PDFException.Tracing
{
    public static class Tracer
    {
        [ThreadStatic]
        private static Stack<MethodScope> scopes;

        internal static Stack<MethodScope> Scopes => scopes ?? (scopes = new Stack<MethodScope>());

        /// <summary>Writes the method's entry with its arguments; disposing the scope writes its exit and return value.</summary>
        public static IDisposable TraceMethod(string method, params object[] arguments)
        {
            Trace.WriteLine("-> " + method + (arguments != null && arguments.Length > 0
                ? " [" + string.Join(", ", arguments.Select(a => a ?? "null")) + "]" : ""));
            Trace.Indent();
            var scope = new MethodScope(method);
            Scopes.Push(scope);
            return scope;
        }

        public static void WriteLine(string message, params object[] arguments)
        {
            Trace.WriteLine(arguments != null && arguments.Length > 0 ? string.Format(message, arguments) : message);
        }

        /// <summary>Keeps the return value of the innermost traced method; written when its scope ends.</summary>
        public static void SetMethodReturnValue(object value)
        {
            if (Scopes.Count > 0)
                Scopes.Peek().SetReturnValue(value);
        }

        public static void ErrorException(Exception exception)
        {
            Trace.TraceError(exception?.ToString());
        }

        /// <summary>Writes the expression's name and current value, e.g. DumpObject(() => pageCount).</summary>
        public static void DumpObject<T>(Expression<Func<T>> expression)
        {
            var name = expression.Body is MemberExpression member ? member.Member.Name : expression.Body.ToString();
            object value;
            try
            {
                value = expression.Compile()();
            }
            catch (Exception ex)
            {
                value = ex.GetType().Name;
            }
            Trace.WriteLine(name + " = " + (value ?? "null"));
        }

        public static void Flush()
        {
            Trace.Flush();
        }
    }
}

namespace Torderel.PDFToolsSDK.PDFException.Basics
{
    /// <summary>One traced method call: ends with its exit line.</summary>
    public sealed class MethodScope : IDisposable
    {
        private readonly string method;
        private object returnValue;
        private bool hasReturnValue;
        private bool disposed;

        public MethodScope(string method)
        {
            this.method = method;
        }

        public void SetReturnValue(object value)
        {
            returnValue = value;
            hasReturnValue = true;
        }

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            var scopes = Tracing.Tracer.Scopes;
            if (scopes.Count > 0 && scopes.Peek() == this)
                scopes.Pop();
            Trace.Unindent();
            Trace.WriteLine("<- " + method + (hasReturnValue ? " = " + (returnValue ?? "null") : ""));
        }
    }
}
