/*
 * Builds curried F# functions from a tuple of a string and an F# format: both go to
 * Messages.MessageCatalog.ApplyFormat, and the function it returns is wrapped in a small
 * forwarding class. Each factory class overrides Invoke, splits the tuple, upcasts the
 * five-parameter PrintfFormat to the four-parameter base type that ApplyFormat takes, and hands
 * the result to a wrapper. One-argument factories return a string-to-string forwarder.
 * Two-argument factories return a first-stage wrapper that, once given its first string, wraps the
 * next-stage function in another forwarder, so each curried step passes through one wrapper layer.
 * Wrappers keep their target in a public InnerFunc field set by the constructor, and every
 * constructor here calls RuntimeInitializer.EnsureInitialized before doing anything else.
 */
using System;
using Microsoft.FSharp.Core;

namespace FormatClosures {
  internal static partial class ClosureFactories {
    /// <summary>
    /// Factory for a one-argument string formatter that returns a StringFuncForwarder5 around the
    /// catalog's function. It has the same base type and body as FormatTupleToStringBuilder and
    /// FormatTupleToStringFactory except for the wrapper class it creates, so a change to how the
    /// tuple is handled has to be repeated in each of them.
    /// </summary>
    [Serializable()]
    internal class FormatTupleToStringMapper : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {
       /// <summary>
       /// EnsureInitialized runs on every construction, before the instance can be invoked.
       /// NoInlining, here and on the other members, keeps the JIT from folding the method body
       /// into its callers.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal FormatTupleToStringMapper() {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
       /// <summary>
       /// Item1 and Item2 are read without checks, so a null tuple throws NullReferenceException
       /// here, before ApplyFormat is reached.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
          var arg00 = tupledArg.Item1;
          var arg10 = tupledArg.Item2;
          // In FSharp.Core the five-argument PrintfFormat derives from the four-argument one. This
          // assignment is therefore an implicit upcast that drops the tuple type parameter to
          // match the ApplyFormat signature, and no conversion or copy of the format happens.
          PrintfFormat<FSharpFunc<string,string>,Unit,string,string> arg20 = arg10;
          var arg30 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string,string>>(arg00, arg20);
          // The catalog's function is not returned directly. The caller receives a
          // StringFuncForwarder5 whose Invoke delegates to it.
          return new StringFuncForwarder5(arg30);
        }
      }
    /// <summary>
    /// Same steps as FormatTupleToStringMapper; the only difference is that the returned wrapper is
    /// a StringFuncRelay8.
    /// </summary>
    [Serializable()]
    internal class FormatTupleToStringBuilder : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal FormatTupleToStringBuilder() {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
          var arg0 = tupledArg.Item1;
          var arg1 = tupledArg.Item2;
          PrintfFormat<FSharpFunc<string,string>,Unit,string,string> arg2 = arg1;
          var arg3 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string,string>>(arg0, arg2);
          return new StringFuncRelay8(arg3);
        }
      }
    /// <summary>
    /// First stage of the curried string-then-int formatter built by
    /// FormatTupleIntToCurriedFactory. A call f.Invoke("a").Invoke(3) first runs
    /// InnerFunc.Invoke("a") and wraps that int-to-string function in an IntFuncHolder.
    /// IntFuncHolder.Invoke(3) then forwards 3 to it and returns its string.
    /// </summary>
    [Serializable()]
    internal class StringToIntFuncWrapper3 : FSharpFunc<string,FSharpFunc<int,string>> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override FSharpFunc<int,string> Invoke(string arg) {
          // The constructor stores its argument without a null check, so a null InnerFunc surfaces
          // only here, as a NullReferenceException on the first call.
          var clo6 = InnerFunc;
          var x10 = clo6.Invoke(arg);
          return new IntFuncHolder(x10);
        }
        /// <summary>
        /// The field is public and writable; reassigning it changes what later Invoke calls forward
        /// to. DebuggerBrowsable Never hides it from debugger variable windows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string,FSharpFunc<int,string>> InnerFunc;
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringToIntFuncWrapper3(FSharpFunc<string,FSharpFunc<int,string>> clo61) {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
          this.InnerFunc = clo61;
        }
      }
    /// <summary>
    /// Builds the two-argument (string, then int) formatter. The format's last type argument,
    /// Tuple&lt;string,int&gt;, lists the argument types in order, matching the curried printer
    /// type FSharpFunc&lt;string,FSharpFunc&lt;int,string&gt;&gt;.
    /// </summary>
    [Serializable()]
    internal class FormatTupleIntToCurriedFactory : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<int,string>>,Unit,string,string,Tuple<string,int>>>,FSharpFunc<string,FSharpFunc<int,string>>> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal FormatTupleIntToCurriedFactory() {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override FSharpFunc<string,FSharpFunc<int,string>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<int,string>>,Unit,string,string,Tuple<string,int>>> tupledArg) {
          var arg0 = tupledArg.Item1;
          var arg1 = tupledArg.Item2;
          // The upcast drops Tuple<string,int>, so ApplyFormat sees the argument order only
          // through the printer type argument it is instantiated with.
          PrintfFormat<FSharpFunc<string,FSharpFunc<int,string>>,Unit,string,string> arg2 = arg1;
          var arg3 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string,FSharpFunc<int,string>>>(arg0, arg2);
          // The resulting call chain is StringToIntFuncWrapper3, then IntFuncHolder after the
          // first argument is supplied.
          return new StringToIntFuncWrapper3(arg3);
        }
      }
    /// <summary>
    /// Same type and steps as FormatTupleIntToCurriedFactory, but the chain it produces is
    /// StringToIntFuncWrapper followed by IntFuncWrapper2.
    /// </summary>
    [Serializable()]
    internal class FormatTupleIntToCurriedFunc : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<int,string>>,Unit,string,string,Tuple<string,int>>>,FSharpFunc<string,FSharpFunc<int,string>>> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal FormatTupleIntToCurriedFunc() {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override FSharpFunc<string,FSharpFunc<int,string>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<int,string>>,Unit,string,string,Tuple<string,int>>> tupledArg) {
          var arg00 = tupledArg.Item1;
          var arg10 = tupledArg.Item2;
          PrintfFormat<FSharpFunc<string,FSharpFunc<int,string>>,Unit,string,string> arg20 = arg10;
          var arg30 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string,FSharpFunc<int,string>>>(arg00, arg20);
          return new StringToIntFuncWrapper(arg30);
        }
      }
    /// <summary>
    /// Each Invoke with a string calls InnerFunc afresh and allocates a new IntFuncWrapper2. Two
    /// calls with the same string therefore yield two distinct wrapper objects, and nothing is
    /// cached between them.
    /// </summary>
    [Serializable()]
    internal class StringToIntFuncWrapper : FSharpFunc<string,FSharpFunc<int,string>> {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override FSharpFunc<int,string> Invoke(string arg) {
          var clo5 = InnerFunc;
          var x9 = clo5.Invoke(arg);
          return new IntFuncWrapper2(x9);
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string,FSharpFunc<int,string>> InnerFunc;
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringToIntFuncWrapper(FSharpFunc<string,FSharpFunc<int,string>> clo51) {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
          this.InnerFunc = clo51;
        }
      }
    /// <summary>
    /// Last stage of the string-then-int chain: it passes the int straight to the held function and
    /// returns that function's string unchanged. Because the class is Serializable, runtime
    /// serialization of a wrapper also serializes the object held in InnerFunc, which must itself
    /// be serializable.
    /// </summary>
    [Serializable()]
    internal class IntFuncWrapper2 : FSharpFunc<int,string> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(int arg) {
          var clo8 = InnerFunc;
          return clo8.Invoke(arg);
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int,string> InnerFunc;
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal IntFuncWrapper2(FSharpFunc<int,string> clo7) {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
          this.InnerFunc = clo7;
        }
      }
    /// <summary>
    /// Final stage for StringToIntFuncWrapper3; it behaves the same as IntFuncWrapper2, forwarding
    /// the int and returning the result as is.
    /// </summary>
    [Serializable()]
    internal class IntFuncHolder : FSharpFunc<int,string> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(int arg) {
          var clo9 = InnerFunc;
          return clo9.Invoke(arg);
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int,string> InnerFunc;
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal IntFuncHolder(FSharpFunc<int,string> clo81) {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
          this.InnerFunc = clo81;
        }
      }
    internal partial class FormatTupleToStringFunc : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {
       /// <summary>
       /// Same tuple splitting, upcast and ApplyFormat call as the other one-argument factories;
       /// this part of the partial class holds only Invoke.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
          var arg0 = tupledArg.Item1;
          var arg1 = tupledArg.Item2;
          PrintfFormat<FSharpFunc<string,string>,Unit,string,string> arg2 = arg1;
          var arg3 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string,string>>(arg0, arg2);
          // Wraps the result so callers receive a StringFormatter8 rather than the catalog's
          // function directly.
          return new StringFormatter8(arg3);
        }
      }
    /// <summary>
    /// One-argument factory whose result is a StringFuncHolder8 around the function ApplyFormat
    /// returns.
    /// </summary>
    [Serializable()]
    internal class FormatTupleToStringFactory : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal FormatTupleToStringFactory() {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
          var arg0 = tupledArg.Item1;
          var arg1 = tupledArg.Item2;
          PrintfFormat<FSharpFunc<string,string>,Unit,string,string> arg2 = arg1;
          var arg3 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string,string>>(arg0, arg2);
          return new StringFuncHolder8(arg3);
        }
      }
    /// <summary>
    /// Forwards each string to InnerFunc and returns its result unchanged; it holds no other state.
    /// </summary>
    [Serializable()]
    internal class StringFuncHolder8 : FSharpFunc<string,string> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(string arg) {
          var clo10 = InnerFunc;
          return clo10.Invoke(arg);
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string,string> InnerFunc;
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringFuncHolder8(FSharpFunc<string,string> clo91) {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
          this.InnerFunc = clo91;
        }
      }
    /// <summary>
    /// First stage of the string-then-string formatter from FormatTupleToCurriedFactory. For
    /// f.Invoke("x").Invoke("y") it computes InnerFunc.Invoke("x") and wraps that in a new
    /// StringFuncChainWrapper, which then forwards "y".
    /// </summary>
    [Serializable()]
    internal class StringToCurriedChainWrapper : FSharpFunc<string,FSharpFunc<string,string>> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override FSharpFunc<string,string> Invoke(string arg) {
          var clo4 = InnerFunc;
          var x8 = clo4.Invoke(arg);
          return new StringFuncChainWrapper(x8);
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string,FSharpFunc<string,string>> InnerFunc;
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringToCurriedChainWrapper(FSharpFunc<string,FSharpFunc<string,string>> clo41) {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
          this.InnerFunc = clo41;
        }
      }
    /// <summary>
    /// Second stage of that chain: it forwards the second string to the function that the first
    /// stage produced.
    /// </summary>
    [Serializable()]
    internal class StringFuncChainWrapper : FSharpFunc<string,string> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(string arg) {
          var clo12 = InnerFunc;
          return clo12.Invoke(arg);
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string,string> InnerFunc;
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringFuncChainWrapper(FSharpFunc<string,string> clo121) {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
          this.InnerFunc = clo121;
        }
      }
    /// <summary>
    /// Two-string variant. The format's tuple type, Tuple&lt;string,string&gt;, lists both
    /// arguments, and the printer type FSharpFunc&lt;string,FSharpFunc&lt;string,string&gt;&gt;
    /// takes them one at a time.
    /// </summary>
    [Serializable()]
    internal class FormatTupleToCurriedFactory : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>>>,FSharpFunc<string,FSharpFunc<string,string>>> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal FormatTupleToCurriedFactory() {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>>> tupledArg) {
          var arg00 = tupledArg.Item1;
          var arg10 = tupledArg.Item2;
          PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> arg20 = arg10;
          // ApplyFormat is instantiated with the nested printer type, so its result already
          // expects the first string and returns a function for the second.
          var arg30 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string,FSharpFunc<string,string>>>(arg00, arg20);
          return new StringToCurriedChainWrapper(arg30);
        }
      }
    /// <summary>
    /// Same as FormatTupleToCurriedFactory, but it builds the StringToCurriedFuncWrapper2 and
    /// StringFuncWrapper16 chain instead.
    /// </summary>
    [Serializable()]
    internal class FormatTupleToCurriedFunc : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>>>,FSharpFunc<string,FSharpFunc<string,string>>> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal FormatTupleToCurriedFunc() {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>>> tupledArg) {
          var arg0 = tupledArg.Item1;
          var arg1 = tupledArg.Item2;
          PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> arg2 = arg1;
          var arg3 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string,FSharpFunc<string,string>>>(arg0, arg2);
          return new StringToCurriedFuncWrapper2(arg3);
        }
      }
    /// <summary>
    /// Applies the first string to InnerFunc and wraps the returned function in a new
    /// StringFuncWrapper16 on every call; no result is kept between calls.
    /// </summary>
    [Serializable()]
    internal class StringToCurriedFuncWrapper2 : FSharpFunc<string,FSharpFunc<string,string>> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override FSharpFunc<string,string> Invoke(string arg) {
          var clo6 = InnerFunc;
          var x10 = clo6.Invoke(arg);
          return new StringFuncWrapper16(x10);
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string,FSharpFunc<string,string>> InnerFunc;
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringToCurriedFuncWrapper2(FSharpFunc<string,FSharpFunc<string,string>> clo61) {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
          this.InnerFunc = clo61;
        }
      }
    /// <summary>
    /// Second stage for StringToCurriedFuncWrapper2; it returns exactly what its held function
    /// returns for the second string.
    /// </summary>
    [Serializable()]
    internal class StringFuncWrapper16 : FSharpFunc<string,string> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(string arg) {
          var clo7 = InnerFunc;
          return clo7.Invoke(arg);
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string,string> InnerFunc;
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringFuncWrapper16(FSharpFunc<string,string> clo71) {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
          this.InnerFunc = clo71;
        }
      }
    /// <summary>
    /// Result wrapper of FormatTupleToStringBuilder; each Invoke makes one forwarding call to the
    /// catalog's function.
    /// </summary>
    [Serializable()]
    internal class StringFuncRelay8 : FSharpFunc<string,string> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(string arg) {
          var clo3 = InnerFunc;
          return clo3.Invoke(arg);
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string,string> InnerFunc;
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringFuncRelay8(FSharpFunc<string,string> clo2) {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
          this.InnerFunc = clo2;
        }
      }
    /// <summary>
    /// Result wrapper of FormatTupleToStringMapper; each Invoke makes one forwarding call and
    /// returns the result without change.
    /// </summary>
    [Serializable()]
    internal class StringFuncForwarder5 : FSharpFunc<string,string> {
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(string arg) {
          var clo1 = InnerFunc;
          return clo1.Invoke(arg);
        }
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string,string> InnerFunc;
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringFuncForwarder5(FSharpFunc<string,string> clo11) {
          RuntimeSupport.RuntimeInitializer.EnsureInitialized();
          this.InnerFunc = clo11;
        }
      }
    }
}
