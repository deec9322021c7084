/*
 * Curried F# function objects that take a string first and then a second argument. Two of them
 * pass the text to a stored two-stage function on each call and wrap the returned one-argument
 * function in a forwarding object. The caller gets a fresh closure per call, while the final
 * result still comes from the stored function. One simply forwards string calls, and one ends
 * every call by throwing an exception built from its string argument. No instance reassigns its
 * fields after construction.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        [Serializable]
        internal class ConstantStringFormatter : Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType,string>>
        {
          /// <summary>
          /// Holds the two-stage function supplied at construction; every Invoke reads it.
          /// </summary>
          [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
          public  Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType,string>> BindFunction;
          [System. Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          internal ConstantStringFormatter(Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType,string>> bindFunction) {
           // The constructor does not check for null, so a null function only shows up as an
           // exception when Invoke runs.
           this.BindFunction = bindFunction;
          }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType,string> Invoke(string text) {
            // All real work happens in the stored function; only its partial result is kept. If
            // Invoke("x") gets back f, then calling the returned closure with an IRType t yields
            // f.Invoke(t).
            Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType,string> a1 = (this.BindFunction.Invoke(text));
            // A new wrapper is built on every call, so two calls with the same text return
            // distinct objects even if the stored function hands back the same f.
            return (new Constructs.IRTypeToStringClosure(a1));
          }
        }

        /// <summary>
        /// Forwards each IRType call unchanged to the function it was built with and adds no logic
        /// of its own.
        /// </summary>
        [Serializable]
        internal class IRTypeToStringClosure : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType,string>
        {
          [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
           public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType,string> InnerFunction;
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          internal IRTypeToStringClosure(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType,string> innerFunction) {
           this.InnerFunction = innerFunction;
          }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           public override string Invoke(Constructs.IRType irType) {
            return (this.InnerFunction.Invoke(irType));
          }
        }

        /// <summary>
        /// Despite its name, it produces no string, because every Invoke throws.
        /// </summary>
        [Serializable]
        internal class StringFormatter : Microsoft.FSharp.Core.FSharpFunc<string,string>
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          internal StringFormatter() {
          }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           public override string Invoke(string message) {
            // Any message, null or empty included, ends in a System.Exception carrying it, so the
            // declared string result is never returned.
            throw new System.Exception(message);
          }
        }

        /// <summary>
        /// Pass-through string function whose result is exactly what the wrapped function returns.
        /// </summary>
        [Serializable]
        internal class StringFunctionWrapper2 : Microsoft.FSharp.Core.FSharpFunc<string,string>
        {
          [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
           public Microsoft.FSharp.Core.FSharpFunc<string,string> InnerFunction;
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          internal StringFunctionWrapper2(Microsoft.FSharp.Core.FSharpFunc<string,string> innerFunction) {
           this.InnerFunction = innerFunction;
          }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           public override string Invoke(string text) {
            return (this.InnerFunction.Invoke(text));
          }
        }

        /// <summary>
        /// Same two-step shape as ConstantStringFormatter, except that the second argument is a
        /// string instead of an IRType.
        /// </summary>
        [Serializable]
        internal class IndexedFieldNameFormatter : Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>
        {
          [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
          public  Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>> BindFunction;
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          internal IndexedFieldNameFormatter(Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>> bindFunction) {
           this.BindFunction = bindFunction;
          }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           public override Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(string text) {
            Microsoft.FSharp.Core.FSharpFunc<string,string> a = (this.BindFunction.Invoke(text));
            // As above, one new StringFunctionWrapper2 per call, and calling it with s returns
            // a.Invoke(s).
            return (new Constructs.StringFunctionWrapper2(a));
          }
        }
    }
}
