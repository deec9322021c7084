/*
 * Turns some static method calls into IR values and defines the small F# closure classes used
 * alongside them. Every ICustomCallBuilder here returns null, which is F#'s None, when the call
 * has a target object; most also return None when the argument list has the wrong shape, so the
 * call is not handled here. The Write builders all end in buildWrite, passing a newline flag and
 * an argument list, rebuilt where needed. The other classes are closures: identity functions,
 * curried wrappers that apply a stored function one argument at a time, a closure that always
 * throws, and one that stores values into an IR buffer.
 */
namespace Alea {

  using System;
  using System.Diagnostics;
  using System.Reflection;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using static Alea.Builders;
  using static Alea.Constructs;

  public static partial class Overrides {
    public static partial class CustomCallBuilders {
      /// <summary>
      /// Handles a static call with exactly one argument whose constant is a bool-to-IRValue
      /// function, and applies that function to a flag taken from the method name.
      /// </summary>
      [Serializable]
      internal sealed class BoolArgCallBuilder : ICustomCallBuilder {
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> thisV, MethodInfo mi, FSharpList<IRValue> argVs) {
          // A non-null thisV is Some, i.e. an instance call, which this builder declines.
          if (thisV != null) return null;
          // TailOrNull is null only for the empty list, so zero arguments yields None.
          if (argVs.TailOrNull == null) return null;
          var tail = argVs;
          // A second tail that is non-null means two or more arguments, also declined.
          if (tail.TailOrNull.TailOrNull != null) return null;
          var x = tail.HeadOrDefault;
          // The argument's constant must really be an FSharpFunc<bool, IRValue>, or this cast
          // throws InvalidCastException.
          var irValue = (FSharpFunc<bool, IRValue>)IRValueModule.constantObject(x.Constant);
          // The flag is true for any method name except "False"; for a method named "False" the
          // function receives false.
          return FSharpOption<IRValue>.Some(irValue.Invoke(!mi.Name.Equals("False")));
        }
      }

      /// <summary>
      /// Each StringIdentity class, 1 through 10, returns its input unchanged, e.g. Invoke("abc")
      /// gives "abc".
      /// </summary>
      [Serializable]
      internal class StringIdentity1 : FSharpFunc<string, string> {
        internal StringIdentity1() {
        }

        public override string Invoke(string x) {
          return x;
        }
      }

      [Serializable]
      internal class StringIdentity2 : FSharpFunc<string, string> {
        internal StringIdentity2() {
        }

        public override string Invoke(string x) {
          return x;
        }
      }

      /// <summary>
      /// Forwards its argument to the stored one-argument function; it is the last step of a
      /// CurryFormat chain.
      /// </summary>
      [Serializable]
      internal class ApplyFormat : FSharpFunc<string, string> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, string> clo2;
        internal ApplyFormat(FSharpFunc<string, string> clo2) {
          this.clo2 = clo2;
        }

        public override string Invoke(string arg20) {
          return this.clo2.Invoke(arg20);
        }
      }

      /// <summary>
      /// Applies the stored two-argument curried function to the first string and wraps the partial
      /// result in ApplyFormat. For f = a -&gt; b -&gt; a + b, Invoke("x") returns a closure whose
      /// Invoke("y") gives "xy".
      /// </summary>
      [Serializable]
      internal class CurryFormat : FSharpFunc<string, FSharpFunc<string, string>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<string, string>> clo1;
        internal CurryFormat(FSharpFunc<string, FSharpFunc<string, string>> clo1) {
          this.clo1 = clo1;
        }

        public override FSharpFunc<string, string> Invoke(string arg10) {
          var func = this.clo1.Invoke(arg10);
          return new CustomCallBuilders.ApplyFormat(func);
        }
      }

      /// <summary>
      /// Never returns a value: any call throws an Exception whose message is the given string, so
      /// it can stand in for a function of any result type a.
      /// </summary>
      [Serializable]
      internal class RaiseError<a> : FSharpFunc<string, a> {
        internal RaiseError() {
        }

        public override a Invoke(string message) {
          throw new Exception(message);
        }
      }

      /// <summary>
      /// Like ApplyFormat, but the second argument is an IRType and the result type is generic.
      /// </summary>
      [Serializable]
      internal class ApplyTypeFormat<a> : FSharpFunc<IRType, a> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<IRType, a> clo2;
        internal ApplyTypeFormat(FSharpFunc<IRType, a> clo2) {
          this.clo2 = clo2;
        }

        public override a Invoke(IRType arg20) {
          return this.clo2.Invoke(arg20);
        }
      }

      /// <summary>
      /// Applies the stored function to the leading string and wraps the result in
      /// ApplyTypeFormat&lt;a&gt;, so the IRType is supplied in a separate call.
      /// </summary>
      [Serializable]
      internal class CurryTypeFormat<a> : FSharpFunc<string, FSharpFunc<IRType, a>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<IRType, a>> clo1;
        internal CurryTypeFormat(FSharpFunc<string, FSharpFunc<IRType, a>> clo1) {
          this.clo1 = clo1;
        }

        public override FSharpFunc<IRType, a> Invoke(string arg10) {
          var func = this.clo1.Invoke(arg10);
          return new CustomCallBuilders.ApplyTypeFormat<a>(func);
        }
      }

      [Serializable]
      internal class StringIdentity3 : FSharpFunc<string, string> {
        internal StringIdentity3() {
        }

        public override string Invoke(string x) {
          return x;
        }
      }

      [Serializable]
      internal class StringIdentity4 : FSharpFunc<string, string> {
        internal StringIdentity4() {
        }

        public override string Invoke(string x) {
          return x;
        }
      }

      [Serializable]
      internal class StringIdentity5 : FSharpFunc<string, string> {
        internal StringIdentity5() {
        }

        public override string Invoke(string x) {
          return x;
        }
      }

      [Serializable]
      internal class StringIdentity6 : FSharpFunc<string, string> {
        internal StringIdentity6() {
        }

        public override string Invoke(string x) {
          return x;
        }
      }

      [Serializable]
      internal class StringIdentity7 : FSharpFunc<string, string> {
        internal StringIdentity7() {
        }

        public override string Invoke(string x) {
          return x;
        }
      }

      [Serializable]
      internal class StringIdentity8 : FSharpFunc<string, string> {
        internal StringIdentity8() {
        }

        public override string Invoke(string x) {
          return x;
        }
      }

      [Serializable]
      internal class StringIdentity9 : FSharpFunc<string, string> {
        internal StringIdentity9() {
        }

        public override string Invoke(string x) {
          return x;
        }
      }

      [Serializable]
      internal class StringIdentity10 : FSharpFunc<string, string> {
        internal StringIdentity10() {
        }

        public override string Invoke(string x) {
          return x;
        }
      }

      /// <summary>
      /// Final step of a three-string curried chain: forwards the third argument to the stored
      /// function.
      /// </summary>
      [Serializable]
      internal class ApplyFormat3 : FSharpFunc<string, string> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, string> clo3;
        internal ApplyFormat3(FSharpFunc<string, string> clo3) {
          this.clo3 = clo3;
        }

        public override string Invoke(string arg30) {
          return this.clo3.Invoke(arg30);
        }
      }

      /// <summary>
      /// Middle step: applies the stored function to the second string and wraps the result in
      /// ApplyFormat3.
      /// </summary>
      [Serializable]
      internal class CurryFormat3Inner : FSharpFunc<string, FSharpFunc<string, string>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<string, string>> clo2;
        internal CurryFormat3Inner(FSharpFunc<string, FSharpFunc<string, string>> clo2) {
          this.clo2 = clo2;
        }

        public override FSharpFunc<string, string> Invoke(string arg20) {
          var func = this.clo2.Invoke(arg20);
          return new CustomCallBuilders.ApplyFormat3(func);
        }
      }

      /// <summary>
      /// Entry step for a three-string curried function: applies it to the first string and wraps
      /// the result in CurryFormat3Inner, so the arguments are taken over three Invoke calls.
      /// </summary>
      [Serializable]
      internal class CurryFormat3Outer : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1;
        internal CurryFormat3Outer(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1) {
          this.clo1 = clo1;
        }

        public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10) {
          var func = this.clo1.Invoke(arg10);
          return new CustomCallBuilders.CurryFormat3Inner(func);
        }
      }

      /// <summary>
      /// Two-argument closure that writes irValue into element i of the IR buffer held in
      /// irBufferRef, using the context given at construction.
      /// </summary>
      [Serializable]
      internal class SetArgumentElement : OptimizedClosures.FSharpFunc<int, IRValue, Unit> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public IRModuleBuildingContext ctx;
        public IRValue irBufferRef;
        internal SetArgumentElement(IRModuleBuildingContext ctx, IRValue irBufferRef) {
          this.ctx = ctx;
          this.irBufferRef = irBufferRef;
        }

        public override Unit Invoke(int i, IRValue irValue) {
          // The value returned by setElement is discarded; only the store it emits matters.
          var result = Builders.IRLDArrayModule.setElement(IRValueModule.noLocation(), this.ctx, this.irBufferRef, i, irValue);
          // Unit is represented as null, so null is the only possible return.
          return null;
        }
      }

      [Serializable]
      internal sealed class WriteCallBuilder : ICustomCallBuilder {
        /// <summary>
        /// Decides whether buildWrite adds a line break; the call's method name is not consulted.
        /// </summary>
        public bool newLine;
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> thisV, MethodInfo mi, FSharpList<IRValue> argVs) {
          if (thisV != null) return null;
          // Arguments are passed through unchanged, so any argument count reaches buildWrite.
          return CustomCallBuilders.buildWrite(ctx, this.newLine, argVs);
        }
      }

      /// <summary>
      /// Handles a static call with no arguments by writing an empty IR string.
      /// </summary>
      [Serializable]
      internal sealed class EmptyWriteCallBuilder : ICustomCallBuilder {
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> thisV, MethodInfo mi, FSharpList<IRValue> argVs) {
          if (thisV != null) return null;
          // A non-null tail means at least one argument, which this builder declines.
          if (argVs.TailOrNull != null) return null;
          var irStringConstant = IRString.NewIRString(IRValueModule.noLocation(), ctx, "");
          // The newline flag is true for any name other than "Write", so a call to WriteLine()
          // emits a write of "" with a line break, while Write() emits one without.
          return CustomCallBuilders.buildWrite(ctx, !(Operators.op_Equality<string>(mi.Name, "Write")), FSharpList<IRValue>.Cons(irStringConstant, FSharpList<IRValue>.Empty));
        }
      }

      /// <summary>
      /// Handles a static call with exactly two arguments, a format value followed by an IR
      /// constant array of arguments, and spreads that array into the list given to buildWrite.
      /// </summary>
      [Serializable]
      internal sealed class FormatWriteCallBuilder1 : ICustomCallBuilder {
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> thisV, MethodInfo mi, FSharpList<IRValue> argVs) {
          if (thisV != null) return null;
          if (argVs.TailOrNull == null) return null;
          var tail = argVs;
          // A null second tail means only one argument.
          if (tail.TailOrNull.TailOrNull == null) {
            return null;
          }
          var tail1 = tail.TailOrNull;
          // Three or more arguments, or a second argument that is not a constant array, yields
          // None.
          if (tail1.TailOrNull.TailOrNull != null || !(IRValueModule.isConstantArray(tail1.HeadOrDefault))) {
            return null;
          }
          var x = tail1.HeadOrDefault;
          var list = ListModule.OfArray<IRValue>((IRValue[])IRValueModule.constantObject(x.Constant));
          // For arguments [fmt; arr] where arr holds [a; b], buildWrite receives [fmt; a; b], with
          // the newline flag true unless the method is named "Write".
          return CustomCallBuilders.buildWrite(ctx, !(Operators.op_Equality<string>(mi.Name, "Write")), FSharpList<IRValue>.Cons(tail.HeadOrDefault, list));
        }
      }

      /// <summary>
      /// Follows the same steps as FormatWriteCallBuilder1: exactly two arguments, the second a
      /// constant array that is spread after the first.
      /// </summary>
      [Serializable]
      internal sealed class FormatWriteCallBuilder2 : ICustomCallBuilder {
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> thisV, MethodInfo mi, FSharpList<IRValue> argVs) {
          if (thisV != null) return null;
          if (argVs.TailOrNull == null) return null;
          var tail = argVs;
          if (tail.TailOrNull.TailOrNull == null) {
            return null;
          }
          var tail1 = tail.TailOrNull;
          if (tail1.TailOrNull.TailOrNull != null || !(IRValueModule.isConstantArray(tail1.HeadOrDefault))) {
            return null;
          }
          var x = tail1.HeadOrDefault;
          var list = ListModule.OfArray<IRValue>((IRValue[])IRValueModule.constantObject(x.Constant));
          return CustomCallBuilders.buildWrite(ctx, !(Operators.op_Equality<string>(mi.Name, "Write")), FSharpList<IRValue>.Cons(tail.HeadOrDefault, list));
        }
      }
    }
  }

}
