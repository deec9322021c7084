/*
 * Turns a message text paired with a typed F# format into a string-to-string function, and wraps
 * that function in a thin forwarding object. Each of the ten PartialApplyFactory classes is itself
 * an F# function value. Its Invoke unpacks the tuple, widens the format to its four-parameter base
 * type, and passes both to Messages.MessageCatalog.ApplyFormat. It then returns the result inside
 * the ForwardingFunc class with the same number. A wrapper holds one function, set in its
 * constructor, and passes every call straight to it. ForwardingFunc11 is declared in parts, and
 * this part gives only its field.
 */
using System;
using Microsoft.FSharp.Core;

namespace FormatClosures {
    static partial class ClosureFactories {
        /// <summary>
        /// Adapter that is itself an FSharpFunc&lt;string, string&gt;, so it can be used wherever
        /// the wrapped function could. It adds no behavior, only a distinct type that
        /// PartialApplyFactory1 returns. The class is marked serializable, so serializing an
        /// instance also serializes the function in ForwardedFunc1, and that function's runtime
        /// type has to be serializable as well.
        /// </summary>
        [System.Serializable]
        internal class ForwardingFunc1 : FSharpFunc<string, string> {
            /// <summary>
            /// The wrapped function. The attribute hides it from debugger variable windows, so
            /// inspecting a wrapper while debugging shows nothing to expand. The field is public
            /// and not readonly, so other code in the assembly can replace it after construction.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ForwardedFunc1;
            
            /// <summary>
            /// Stores the function without checking it. A null argument is accepted here and only
            /// shows up as a NullReferenceException on the first Invoke. NoInlining keeps this
            /// constructor as its own frame in stack traces and profiles.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ForwardingFunc1(FSharpFunc<string, string> clo1) {
                ForwardedFunc1 = clo1;
            }
            
            /// <summary>
            /// Passes the argument through and returns the wrapped function's result unchanged. For
            /// example, Invoke("abc") returns exactly what ForwardedFunc1.Invoke("abc") returns,
            /// and any exception it throws reaches the caller as is.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return ForwardedFunc1.Invoke(a);
            }
        }
        
        /// <summary>
        /// Function value that builds a ForwardingFunc1 from a (message text, format) pair. It
        /// declares no fields, so a single instance holds no per-call state and can be invoked any
        /// number of times.
        /// </summary>
        [System.Serializable]
        internal class PartialApplyFactory1 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PartialApplyFactory1() {
            }
            
            /// <summary>
            /// The format's type arguments fix its shape. The printer type string -&gt; string,
            /// with a string result, means the format consumes one string and produces a string.
            /// That is why ApplyFormat is instantiated at FSharpFunc&lt;string, string&gt;.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                // Reading Item1 throws NullReferenceException if tupledArg itself is null. Neither
                // the string nor the format is checked here, so ApplyFormat decides what happens
                // when they are null.
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                // A plain reference conversion: the five-parameter PrintfFormat derives from the
                // four-parameter one, so c is the same object as b, only seen through the base
                // type.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                // All message formatting happens inside ApplyFormat. This class only adapts its
                // inputs and its output.
                FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                // The caller gets a ForwardingFunc1 rather than the raw function. The declared
                // return type is FSharpFunc<string, string>, so code that needs the concrete
                // wrapper type must cast.
                return new ForwardingFunc1(d);
            }
        }
        
        /// <summary>
        /// Same forwarding adapter as ForwardingFunc1, as a separate type, so a runtime type test
        /// tells results of PartialApplyFactory2 apart from those of the other factories.
        /// </summary>
        [System.Serializable]
        internal class ForwardingFunc2 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ForwardedFunc2;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ForwardingFunc2(FSharpFunc<string, string> clo1) {
                // A plain assignment with no null check, as in every wrapper here.
                ForwardedFunc2 = clo1;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return ForwardedFunc2.Invoke(a);
            }
        }
        
        /// <summary>
        /// Follows the same steps as PartialApplyFactory1. The only difference is that the result
        /// is wrapped in ForwardingFunc2, so a change to the flow of one factory has to be repeated
        /// in all ten to keep their results alike.
        /// </summary>
        [System.Serializable]
        internal class PartialApplyFactory2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PartialApplyFactory2() {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                // Each call creates a new wrapper and nothing is cached in this class. Two calls
                // with the same pair return two distinct wrapper objects.
                return new ForwardingFunc2(d);
            }
        }
        
        /// <summary>
        /// Forwarding adapter returned only by PartialApplyFactory3; it holds one function and
        /// nothing else.
        /// </summary>
        [System.Serializable]
        internal class ForwardingFunc3 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ForwardedFunc3;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ForwardingFunc3(FSharpFunc<string, string> clo1) {
                ForwardedFunc3 = clo1;
            }
            
            /// <summary>
            /// Returns ForwardedFunc3's result directly. There is no try block, so an exception
            /// from the wrapped function propagates unchanged.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return ForwardedFunc3.Invoke(a);
            }
        }
        
        /// <summary>
        /// Builds a ForwardingFunc3 from a (message text, format) pair by the same steps as the
        /// other factories.
        /// </summary>
        [System.Serializable]
        internal class PartialApplyFactory3 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PartialApplyFactory3() {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                // The tuple's two parts are passed to ApplyFormat in their stored order: the
                // message text first, then the format.
                FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                return new ForwardingFunc3(d);
            }
        }
        
        /// <summary>
        /// Forwarding adapter returned only by PartialApplyFactory4, with the same serialization
        /// rule as the other wrappers.
        /// </summary>
        [System.Serializable]
        internal class ForwardingFunc4 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ForwardedFunc4;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ForwardingFunc4(FSharpFunc<string, string> clo1) {
                ForwardedFunc4 = clo1;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return ForwardedFunc4.Invoke(a);
            }
        }
        
        /// <summary>
        /// Builds a ForwardingFunc4; like every factory here it declares only a parameterless
        /// constructor and no fields.
        /// </summary>
        [System.Serializable]
        internal class PartialApplyFactory4 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PartialApplyFactory4() {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                return new ForwardingFunc4(d);
            }
        }
        
        /// <summary>
        /// Forwarding adapter returned only by PartialApplyFactory5.
        /// </summary>
        [System.Serializable]
        internal class ForwardingFunc5 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ForwardedFunc5;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ForwardingFunc5(FSharpFunc<string, string> clo1) {
                ForwardedFunc5 = clo1;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return ForwardedFunc5.Invoke(a);
            }
        }
        
        /// <summary>
        /// Builds a ForwardingFunc5 from a (message text, format) pair.
        /// </summary>
        [System.Serializable]
        internal class PartialApplyFactory5 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PartialApplyFactory5() {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                // Widening to the base PrintfFormat type changes only the static type; the format
                // object itself is untouched.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                return new ForwardingFunc5(d);
            }
        }
        
        /// <summary>
        /// Forwarding adapter returned only by PartialApplyFactory6.
        /// </summary>
        [System.Serializable]
        internal class ForwardingFunc6 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ForwardedFunc6;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ForwardingFunc6(FSharpFunc<string, string> clo1) {
                ForwardedFunc6 = clo1;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return ForwardedFunc6.Invoke(a);
            }
        }
        
        /// <summary>
        /// Builds a ForwardingFunc6 from a (message text, format) pair.
        /// </summary>
        [System.Serializable]
        internal class PartialApplyFactory6 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PartialApplyFactory6() {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                return new ForwardingFunc6(d);
            }
        }
        
        /// <summary>
        /// Forwarding adapter returned only by PartialApplyFactory7.
        /// </summary>
        [System.Serializable]
        internal class ForwardingFunc7 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ForwardedFunc7;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ForwardingFunc7(FSharpFunc<string, string> clo1) {
                ForwardedFunc7 = clo1;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return ForwardedFunc7.Invoke(a);
            }
        }
        
        /// <summary>
        /// Builds a ForwardingFunc7 from a (message text, format) pair.
        /// </summary>
        [System.Serializable]
        internal class PartialApplyFactory7 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PartialApplyFactory7() {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                return new ForwardingFunc7(d);
            }
        }
        
        /// <summary>
        /// Forwarding adapter returned only by PartialApplyFactory8.
        /// </summary>
        [System.Serializable]
        internal class ForwardingFunc8 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ForwardedFunc8;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ForwardingFunc8(FSharpFunc<string, string> clo1) {
                ForwardedFunc8 = clo1;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return ForwardedFunc8.Invoke(a);
            }
        }
        
        /// <summary>
        /// Builds a ForwardingFunc8 from a (message text, format) pair.
        /// </summary>
        [System.Serializable]
        internal class PartialApplyFactory8 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PartialApplyFactory8() {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                return new ForwardingFunc8(d);
            }
        }
        
        /// <summary>
        /// Forwarding adapter returned only by PartialApplyFactory9.
        /// </summary>
        [System.Serializable]
        internal class ForwardingFunc9 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ForwardedFunc9;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ForwardingFunc9(FSharpFunc<string, string> clo1) {
                ForwardedFunc9 = clo1;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return ForwardedFunc9.Invoke(a);
            }
        }
        
        /// <summary>
        /// Builds a ForwardingFunc9 from a (message text, format) pair.
        /// </summary>
        [System.Serializable]
        internal class PartialApplyFactory9 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PartialApplyFactory9() {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                return new ForwardingFunc9(d);
            }
        }
        
        /// <summary>
        /// Forwarding adapter returned only by PartialApplyFactory10.
        /// </summary>
        [System.Serializable]
        internal class ForwardingFunc10 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ForwardedFunc10;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ForwardingFunc10(FSharpFunc<string, string> clo1) {
                ForwardedFunc10 = clo1;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return ForwardedFunc10.Invoke(a);
            }
        }
        
        /// <summary>
        /// Builds a ForwardingFunc10, the last wrapper that a factory in this part constructs.
        /// </summary>
        [System.Serializable]
        internal class PartialApplyFactory10 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PartialApplyFactory10() {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                // If ApplyFormat throws, no wrapper is created and the exception reaches the
                // caller of this Invoke.
                return new ForwardingFunc10(d);
            }
        }
        
        [System.Serializable]
        internal partial class ForwardingFunc11 : FSharpFunc<string, string> {
            /// <summary>
            /// The wrapped function of ForwardingFunc11. This part declares only the field; no
            /// constructor or Invoke for this class appears here.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ForwardedFunc11;
        }
    }
}
