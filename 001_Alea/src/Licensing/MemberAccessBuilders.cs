/*
 * Builds reflection-based field and method access for IR values and raises formatted exceptions
 * when that access cannot go ahead. BuildFieldAccessor and BuildMethodCall pass a member's
 * details, one argument at a time, through a chain of wrapper functions into an F# printf-style
 * formatter. That formatter's continuation throws, so neither method ever returns a value.
 * MapArgumentsToObjects turns each IR parameter into the runtime object it carries, and falls into
 * BuildMethodCall's throw when a parameter carries none. The other nested types are small function
 * objects: constant suppliers, identity and echo functions, FailWith-based throwers, curried
 * forwarding layers for name formatting, symbol-definition callbacks for global variables and
 * arrays, and per-parameter selectors. Each holds only what its constructor captured, and none
 * shares mutable state with another.
 */
using System;
using Alea;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Operators = Microsoft.FSharp.Core.Operators;
using Unit = Microsoft.FSharp.Core.Unit;
namespace Licensing
{
  /// <summary>
  /// Static holder for the builders and for the function objects they and other callers create; it
  /// has no fields of its own.
  /// </summary>
  internal static class MemberAccessBuilders
  {
    /// <summary>
    /// Formats msg together with the target option, the field, its reflected type, its static flag
    /// and its init-only flag, in that order, using the template from pool entry 46153. It then
    /// hands the text to ThrowingStringFunc, which throws Exception. TResult is never actually
    /// produced, so callers can place this call wherever any result type is expected.
    /// </summary>
    internal static TResult BuildFieldAccessor<TResult>(FSharpOption<Alea.Constructs.IRValue> irObjectOpt, System.Reflection.FieldInfo info, string msg) {
      // The PrintfFormat type arguments spell out the six-argument curried shape and the matching
      // tuple. They must agree with the placeholders in the stored template, so changing one
      // without the other breaks formatting.
      FSharpFunc<string, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>>>> format = PrintfModule.PrintFormatToStringThen<TResult, FSharpFunc<string, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>>>>>(new MemberAccessBuilders.ThrowingStringFunc<TResult>(), new PrintfFormat<FSharpFunc<string, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>>>>, Unit, string, TResult, System.Tuple<string, FSharpOption<Alea.Constructs.IRValue>, System.Reflection.FieldInfo, System.Type, bool, bool>>(StringPool.GetMessage(46153)));
      // StringForwardingFunc re-wraps each partial application in the next layer (option, field,
      // type, bool, bool). The value that reaches the formatter is therefore the one supplied
      // here, unchanged.
      MemberAccessBuilders.StringForwardingFunc<TResult> curried = new MemberAccessBuilders.StringForwardingFunc<TResult>(format);
      // The declaring type as seen through reflection and the two flags are read up front, so the
      // message describes the same FieldInfo that is passed alongside them.
      System.Type reflectedType = info.ReflectedType;
      bool isStatic = info.IsStatic;
      bool isInitOnly = info.IsInitOnly;
      // InvokeFast supplies the first five arguments, and the trailing Invoke passes isInitOnly.
      // That sixth argument completes the format, and the throwing continuation runs at that
      // point.
      return FSharpFunc<string, FSharpOption<Alea.Constructs.IRValue>>.InvokeFast<System.Reflection.FieldInfo, System.Type, bool, FSharpFunc<bool, TResult>>(curried, msg, irObjectOpt, info, reflectedType, isStatic).Invoke(isInitOnly);
    }
    /// <summary>
    /// Works like BuildFieldAccessor but for a method call. The argument order is message,
    /// MethodInfo, reflected type, static flag, target option and the IR argument list, formatted
    /// with pool entry 46763. The continuation is ThrowingGenericFunc, so this also always ends in
    /// an Exception.
    /// </summary>
    internal static TResult BuildMethodCall<TResult>(FSharpList<Alea.Constructs.IRValue> irParams, FSharpOption<Alea.Constructs.IRValue> irObjectOpt, System.Reflection.MethodInfo info, string message) {
      // The six type arguments of this PrintfFormat fix the order in which the values below must
      // be applied.
      FSharpFunc<string, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>>>> format = PrintfModule.PrintFormatToStringThen<TResult, FSharpFunc<string, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>>>>>(new MemberAccessBuilders.ThrowingGenericFunc<TResult>(), new PrintfFormat<FSharpFunc<string, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>>>>, Unit, string, TResult, System.Tuple<string, System.Reflection.MethodInfo, System.Type, bool, FSharpOption<Alea.Constructs.IRValue>, FSharpList<Alea.Constructs.IRValue>>>(StringPool.GetMessage(46763)));
      // Wrapping the formatter gives the chain string → MethodInfo → Type → bool → option → list;
      // each layer only forwards its argument.
      MemberAccessBuilders.StringMethodForwardingFunc<TResult> curried = new MemberAccessBuilders.StringMethodForwardingFunc<TResult>(format);
      System.Type reflectedType = info.ReflectedType;
      bool isStatic = info.IsStatic;
      // Five arguments go through InvokeFast, and the final Invoke with irParams completes
      // formatting and throws.
      return FSharpFunc<string, System.Reflection.MethodInfo>.InvokeFast<System.Type, bool, FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>(curried, message, info, reflectedType, isStatic, irObjectOpt).Invoke(irParams);
    }
    /// <summary>
    /// Produces an array with one object per IR parameter, in list order, taken from each
    /// parameter's Properties3.TryObject. For example, parameters holding Some 3 and Some "a" give
    /// [3, "a"], and an empty list gives an empty array. If any parameter holds None, the mapper
    /// throws through BuildMethodCall. The unit argument is ignored.
    /// </summary>
    internal static object[] MapArgumentsToObjects(FSharpList<Alea.Constructs.IRValue> irParams, FSharpOption<Alea.Constructs.IRValue> irObjectOpt, System.Reflection.MethodInfo info, Unit unitVar) {
      // SeqModule.Map is lazy, so elements are mapped, and a missing object throws, only while
      // ArrayModule.OfSeq drains the sequence. Parameters before the failing one are converted
      // first.
      return ArrayModule.OfSeq<object>(SeqModule.Map<Alea.Constructs.IRValue, object>(new MemberAccessBuilders.MethodArgumentMapper(irParams, irObjectOpt, info), (irParams)));
    }
    /// <summary>
    /// Formatter continuation that throws Exception with the finished text. Its declared IR-type
    /// option result is never returned.
    /// </summary>
    [Serializable]
    internal class OptionTypeThrowingFunc : FSharpFunc<string, FSharpOption<Alea.Constructs.IRType>> {
      internal OptionTypeThrowingFunc() {
      }
      public override FSharpOption<Alea.Constructs.IRType> Invoke(string message) {
        throw new Exception(message);
      }
    }
    /// <summary>
    /// Continuation for BuildFieldAccessor: it receives the fully formatted message and throws
    /// Exception with it, so the generic TResult is only a type placeholder.
    /// </summary>
    [Serializable]
    internal class ThrowingStringFunc<TResult> : FSharpFunc<string, TResult> {
      internal ThrowingStringFunc() {
      }
      public override TResult Invoke(string message) {
        throw new Exception(message);
      }
    }
    /// <summary>
    /// Innermost layer of the field chain. It passes the final boolean (the init-only flag in
    /// BuildFieldAccessor) to Inner and returns the result unchanged.
    /// </summary>
    [Serializable]
    internal class BoolForwardingFunc<TResult> : FSharpFunc<bool, TResult> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<bool, TResult> Inner;
      internal BoolForwardingFunc(FSharpFunc<bool, TResult> inner) {
        this.Inner = inner;
      }
      public override TResult Invoke(bool arg60) {
        return this.Inner.Invoke(arg60);
      }
    }
    /// <summary>
    /// Takes the static flag and wraps the remaining one-boolean function in BoolForwardingFunc, so
    /// the last flag also goes through a forwarding layer.
    /// </summary>
    [Serializable]
    internal class BoolPairForwardingFunc<TResult> : FSharpFunc<bool, FSharpFunc<bool, TResult>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<bool, FSharpFunc<bool, TResult>> Inner;
      internal BoolPairForwardingFunc(FSharpFunc<bool, FSharpFunc<bool, TResult>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<bool, TResult> Invoke(bool arg50) {
        // Applying Inner here lets the formatter capture this flag before the next layer is built.
        FSharpFunc<bool, TResult> next = this.Inner.Invoke(arg50);
        return new MemberAccessBuilders.BoolForwardingFunc<TResult>(next);
      }
    }
    /// <summary>
    /// Takes the reflected Type and returns the two-boolean remainder wrapped in
    /// BoolPairForwardingFunc.
    /// </summary>
    [Serializable]
    internal class TypeForwardingFunc<TResult> : FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>> Inner;
      internal TypeForwardingFunc(FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<bool, FSharpFunc<bool, TResult>> Invoke(System.Type arg40) {
        FSharpFunc<bool, FSharpFunc<bool, TResult>> next = this.Inner.Invoke(arg40);
        return new MemberAccessBuilders.BoolPairForwardingFunc<TResult>(next);
      }
    }
    /// <summary>
    /// Takes the FieldInfo and returns the remainder wrapped in TypeForwardingFunc.
    /// </summary>
    [Serializable]
    internal class FieldForwardingFunc<TResult> : FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>> Inner;
      internal FieldForwardingFunc(FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>> Invoke(System.Reflection.FieldInfo arg30) {
        FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>> next = this.Inner.Invoke(arg30);
        return new MemberAccessBuilders.TypeForwardingFunc<TResult>(next);
      }
    }
    /// <summary>
    /// Takes the optional target IR value; None is passed through like any other value, so static
    /// fields with no target still reach the formatter.
    /// </summary>
    [Serializable]
    internal class OptionForwardingFunc<TResult> : FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>>> Inner;
      internal OptionForwardingFunc(FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>> Invoke(FSharpOption<Alea.Constructs.IRValue> arg20) {
        FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>> next = this.Inner.Invoke(arg20);
        return new MemberAccessBuilders.FieldForwardingFunc<TResult>(next);
      }
    }
    /// <summary>
    /// Outermost layer of the field chain, taking the message text first. The nesting string →
    /// option → FieldInfo → Type → bool → bool mirrors the argument order used in
    /// BuildFieldAccessor.
    /// </summary>
    [Serializable]
    internal class StringForwardingFunc<TResult> : FSharpFunc<string, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>>>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>>>> Inner;
      internal StringForwardingFunc(FSharpFunc<string, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>>>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>>> Invoke(string arg10) {
        FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<bool, TResult>>>>> next = this.Inner.Invoke(arg10);
        return new MemberAccessBuilders.OptionForwardingFunc<TResult>(next);
      }
    }
    /// <summary>
    /// F# type function that captures a target option and a field once, then produces a
    /// string-taking function for any requested result type. The same captured pair can therefore
    /// fail at whatever type the caller needs.
    /// </summary>
    [Serializable]
    internal class FieldAccessorTypeFunc : FSharpTypeFunc {
      public FSharpOption<Alea.Constructs.IRValue> irObjectOpt;
      public System.Reflection.FieldInfo info;
      internal FieldAccessorTypeFunc(FSharpOption<Alea.Constructs.IRValue> irObjectOpt, System.Reflection.FieldInfo info) {
        this.irObjectOpt = irObjectOpt;
        this.info = info;
      }
      /// <summary>
      /// Passes itself as the accessor, so the produced function reads the target and field back
      /// from this object when invoked.
      /// </summary>
      public override object Specialize<TResult>() {
        return new MemberAccessBuilders.FieldAccessorFunc<TResult>(this.irObjectOpt, this.info, this);
      }
    }
    /// <summary>
    /// Typed instance produced by FieldAccessorTypeFunc.Specialize. It also keeps its own copies of
    /// the target and field.
    /// </summary>
    [Serializable]
    internal class FieldAccessorFunc<TResult> : FSharpFunc<string, TResult> {
      public FSharpOption<Alea.Constructs.IRValue> irObjectOpt;
      public System.Reflection.FieldInfo info;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public MemberAccessBuilders.FieldAccessorTypeFunc Accessor;
      [System.Diagnostics.DebuggerNonUserCode]
      internal FieldAccessorFunc(FSharpOption<Alea.Constructs.IRValue> irObjectOpt, System.Reflection.FieldInfo info, MemberAccessBuilders.FieldAccessorTypeFunc accessor) {
        this.irObjectOpt = irObjectOpt;
        this.info = info;
        this.Accessor = accessor;
      }
      [System.Diagnostics.DebuggerNonUserCode]
      public override TResult Invoke(string msg) {
        // The values handed to BuildFieldAccessor come from Accessor, not from this object's own
        // fields; both were set from the same pair in Specialize.
        MemberAccessBuilders.FieldAccessorTypeFunc accessor = this.Accessor;
        // BuildFieldAccessor always throws, so this Invoke never returns a TResult.
        return MemberAccessBuilders.BuildFieldAccessor<TResult>(accessor.irObjectOpt, accessor.info, msg);
      }
    }
    /// <summary>
    /// Maps a string to itself via Operators.Identity, so a formatter given this as its
    /// continuation yields the formatted text as is.
    /// </summary>
    [Serializable]
    internal class UnreadableFieldFormatIdentity : FSharpFunc<string, string> {
      internal UnreadableFieldFormatIdentity() {
      }
      public override string Invoke(string x) {
        return Operators.Identity<string>(x);
      }
    }
    /// <summary>
    /// Identity on strings, like UnreadableFieldFormatIdentity; the formatted text comes back
    /// unchanged.
    /// </summary>
    [Serializable]
    internal class NullInstanceFieldFormatIdentity : FSharpFunc<string, string> {
      internal NullInstanceFieldFormatIdentity() {
      }
      public override string Invoke(string x) {
        return Operators.Identity<string>(x);
      }
    }
    /// <summary>
    /// Supplies the captured constant wrapped in Some on every call, ignoring the unit argument. A
    /// null constant gives Some(null), which is a real option object and differs from the null that
    /// stands for None.
    /// </summary>
    [Serializable]
    internal class InstanceFieldConstantFunc : FSharpFunc<Unit, FSharpOption<object>> {
      public object constant;
      internal InstanceFieldConstantFunc(object constant) {
        this.constant = constant;
      }
      /// <summary>
      /// A fresh Some is allocated on each call around the same captured object.
      /// </summary>
      public override FSharpOption<object> Invoke(Unit unitVar) {
        return FSharpOption<object>.Some(this.constant);
      }
    }
    /// <summary>
    /// Identity on strings; returns the formatted text unchanged.
    /// </summary>
    [Serializable]
    internal class MutableStaticFieldFormatIdentity : FSharpFunc<string, string> {
      internal MutableStaticFieldFormatIdentity() {
      }
      public override string Invoke(string x) {
        return Operators.Identity<string>(x);
      }
    }
    /// <summary>
    /// Identity on strings; returns the formatted text unchanged.
    /// </summary>
    [Serializable]
    internal class NullStaticFieldFormatIdentity : FSharpFunc<string, string> {
      internal NullStaticFieldFormatIdentity() {
      }
      public override string Invoke(string x) {
        return Operators.Identity<string>(x);
      }
    }
    /// <summary>
    /// Same behaviour as InstanceFieldConstantFunc: each call returns Some holding the captured
    /// object, including when that object is null.
    /// </summary>
    [Serializable]
    internal class StaticFieldConstantFunc : FSharpFunc<Unit, FSharpOption<object>> {
      public object constant;
      internal StaticFieldConstantFunc(object constant) {
        this.constant = constant;
      }
      public override FSharpOption<object> Invoke(Unit unitVar) {
        return FSharpOption<object>.Some(this.constant);
      }
    }
    /// <summary>
    /// Continuation for BuildMethodCall: it throws Exception with the formatted message. It is
    /// instantiated with object when MethodArgumentMapper reaches a parameter that has no object.
    /// </summary>
    [Serializable]
    internal class ThrowingGenericFunc<TResult> : FSharpFunc<string, TResult> {
      internal ThrowingGenericFunc() {
      }
      public override TResult Invoke(string message) {
        throw new Exception(message);
      }
    }
    /// <summary>
    /// Innermost layer of the method chain. It passes the IR argument list to Inner and returns its
    /// result unchanged.
    /// </summary>
    [Serializable]
    internal class ListForwardingFunc<TResult> : FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult> Inner;
      internal ListForwardingFunc(FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult> inner) {
        this.Inner = inner;
      }
      public override TResult Invoke(FSharpList<Alea.Constructs.IRValue> arg60) {
        return this.Inner.Invoke(arg60);
      }
    }
    /// <summary>
    /// Takes the optional target and wraps the remaining list-taking function in
    /// ListForwardingFunc.
    /// </summary>
    [Serializable]
    internal class OptionListForwardingFunc<TResult> : FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>> Inner;
      internal OptionListForwardingFunc(FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult> Invoke(FSharpOption<Alea.Constructs.IRValue> arg50) {
        FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult> next = this.Inner.Invoke(arg50);
        return new MemberAccessBuilders.ListForwardingFunc<TResult>(next);
      }
    }
    /// <summary>
    /// Takes the static flag and wraps the remainder in OptionListForwardingFunc.
    /// </summary>
    [Serializable]
    internal class BoolOptionListForwardingFunc<TResult> : FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>> Inner;
      internal BoolOptionListForwardingFunc(FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>> Invoke(bool arg40) {
        FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>> next = this.Inner.Invoke(arg40);
        return new MemberAccessBuilders.OptionListForwardingFunc<TResult>(next);
      }
    }
    /// <summary>
    /// Takes the reflected Type and wraps the remainder in BoolOptionListForwardingFunc.
    /// </summary>
    [Serializable]
    internal class TypeBoolOptionListForwardingFunc<TResult> : FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>> Inner;
      internal TypeBoolOptionListForwardingFunc(FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>> Invoke(System.Type arg30) {
        FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>> next = this.Inner.Invoke(arg30);
        return new MemberAccessBuilders.BoolOptionListForwardingFunc<TResult>(next);
      }
    }
    /// <summary>
    /// Takes the MethodInfo and wraps the remainder in TypeBoolOptionListForwardingFunc.
    /// </summary>
    [Serializable]
    internal class MethodInfoForwardingFunc<TResult> : FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>>> Inner;
      internal MethodInfoForwardingFunc(FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>> Invoke(System.Reflection.MethodInfo arg20) {
        FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>> next = this.Inner.Invoke(arg20);
        return new MemberAccessBuilders.TypeBoolOptionListForwardingFunc<TResult>(next);
      }
    }
    /// <summary>
    /// Outermost layer of the method chain, taking the message text first. Its order, string →
    /// MethodInfo → Type → bool → option → list, matches BuildMethodCall.
    /// </summary>
    [Serializable]
    internal class StringMethodForwardingFunc<TResult> : FSharpFunc<string, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>>>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>>>> Inner;
      internal StringMethodForwardingFunc(FSharpFunc<string, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>>>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>>> Invoke(string arg10) {
        FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<System.Type, FSharpFunc<bool, FSharpFunc<FSharpOption<Alea.Constructs.IRValue>, FSharpFunc<FSharpList<Alea.Constructs.IRValue>, TResult>>>>> next = this.Inner.Invoke(arg10);
        return new MemberAccessBuilders.MethodInfoForwardingFunc<TResult>(next);
      }
    }
    /// <summary>
    /// Per-element mapper for MapArgumentsToObjects. It captures the whole parameter list, the
    /// target and the method only so that a failure message can describe the complete call.
    /// </summary>
    [Serializable]
    internal class MethodArgumentMapper : FSharpFunc<Alea.Constructs.IRValue, object> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpList<Alea.Constructs.IRValue> irParams;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpOption<Alea.Constructs.IRValue> irObjectOpt;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public System.Reflection.MethodInfo info;
      internal MethodArgumentMapper(FSharpList<Alea.Constructs.IRValue> irParams, FSharpOption<Alea.Constructs.IRValue> irObjectOpt, System.Reflection.MethodInfo info) {
        this.irParams = irParams;
        this.irObjectOpt = irObjectOpt;
        this.info = info;
      }
      /// <summary>
      /// Returns the carried object when present. Otherwise it throws, so no placeholder value ever
      /// reaches the resulting array.
      /// </summary>
      public override object Invoke(Alea.Constructs.IRValue irParam) {
        // An F# option None is represented as null, so the null check below is the None case.
        FSharpOption<object> value = irParam.Properties3.TryObject;
        if (value == null) {
          // BuildMethodCall<object> always throws. The message includes the full irParams list,
          // not just the element being mapped, and uses pool entry 46975 as its text.
          return MemberAccessBuilders.BuildMethodCall<object>(this.irParams, this.irObjectOpt, this.info, StringPool.GetMessage(46975));
        } else {
          return value.Value;
        }
      }
    }
    /// <summary>
    /// Supplies the captured result object as Some on every call; the unit argument is ignored and
    /// a null result still gives Some(null).
    /// </summary>
    [Serializable]
    internal class StaticCallResultConstantFunc : FSharpFunc<Unit, FSharpOption<object>> {
      public object obj;
      internal StaticCallResultConstantFunc(object obj) {
        this.obj = obj;
      }
      public override FSharpOption<object> Invoke(Unit unitVar) {
        return FSharpOption<object>.Some(this.obj);
      }
    }
    /// <summary>
    /// Same as StaticCallResultConstantFunc: each call wraps the captured object in a new Some.
    /// </summary>
    [Serializable]
    internal class InstanceCallResultConstantFunc : FSharpFunc<Unit, FSharpOption<object>> {
      public object obj;
      internal InstanceCallResultConstantFunc(object obj) {
        this.obj = obj;
      }
      public override FSharpOption<object> Invoke(Unit unitVar) {
        return FSharpOption<object>.Some(this.obj);
      }
    }
    /// <summary>
    /// Reads the captured Constant's value field on each call and wraps it as Some of object. When
    /// T is a value type, each call boxes a new copy.
    /// </summary>
    [Serializable]
    internal class ConstantValueFunc<T> : FSharpFunc<Unit, FSharpOption<object>> {
      public Alea.Constant<T> @this;
      internal ConstantValueFunc(Alea.Constant<T> constant) {
        this.@this = constant;
      }
      public override FSharpOption<object> Invoke(Unit unitVar) {
        // The field is read at call time, not at construction, so the value seen is whatever the
        // Constant holds when Invoke runs.
        return FSharpOption<object>.Some(this.@this.value);
      }
    }
    /// <summary>
    /// Continuation that fails through Operators.FailWith, which raises Exception with the message,
    /// so no TypeQualifier is ever returned.
    /// </summary>
    [Serializable]
    internal class ThrowingTypeQualifierFunc : FSharpFunc<string, Alea.TypeQualifier> {
      internal ThrowingTypeQualifierFunc() {
      }
      public override Alea.TypeQualifier Invoke(string message) {
        return Operators.FailWith<Alea.TypeQualifier>(message);
      }
    }
    /// <summary>
    /// Returns its input string as is; a null input comes back as null.
    /// </summary>
    [Serializable]
    internal class StringEchoFunc : FSharpFunc<string, string> {
      internal StringEchoFunc() {
      }
      public override string Invoke(string x) {
        return x;
      }
    }
    /// <summary>
    /// Innermost layer of a string → Type → AddressSpace → string chain. It forwards the address
    /// space and returns the produced name text.
    /// </summary>
    [Serializable]
    internal class AddressSpaceNameFunc : FSharpFunc<Alea.AddressSpace, string> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Alea.AddressSpace, string> Inner;
      internal AddressSpaceNameFunc(FSharpFunc<Alea.AddressSpace, string> inner) {
        this.Inner = inner;
      }
      public override string Invoke(Alea.AddressSpace arg30) {
        return this.Inner.Invoke(arg30);
      }
    }
    /// <summary>
    /// Takes a Type and wraps the remaining address-space function in AddressSpaceNameFunc.
    /// </summary>
    [Serializable]
    internal class TypeAddressSpaceNameFunc : FSharpFunc<System.Type, FSharpFunc<Alea.AddressSpace, string>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<System.Type, FSharpFunc<Alea.AddressSpace, string>> Inner;
      internal TypeAddressSpaceNameFunc(FSharpFunc<System.Type, FSharpFunc<Alea.AddressSpace, string>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<Alea.AddressSpace, string> Invoke(System.Type arg20) {
        FSharpFunc<Alea.AddressSpace, string> next = this.Inner.Invoke(arg20);
        return new MemberAccessBuilders.AddressSpaceNameFunc(next);
      }
    }
    /// <summary>
    /// Outermost layer of the string → Type → AddressSpace chain; it takes the text first and wraps
    /// the remainder in TypeAddressSpaceNameFunc.
    /// </summary>
    [Serializable]
    internal class StringTypeAddressSpaceNameFunc : FSharpFunc<string, FSharpFunc<System.Type, FSharpFunc<Alea.AddressSpace, string>>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<System.Type, FSharpFunc<Alea.AddressSpace, string>>> Inner;
      internal StringTypeAddressSpaceNameFunc(FSharpFunc<string, FSharpFunc<System.Type, FSharpFunc<Alea.AddressSpace, string>>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<System.Type, FSharpFunc<Alea.AddressSpace, string>> Invoke(string arg10) {
        FSharpFunc<System.Type, FSharpFunc<Alea.AddressSpace, string>> next = this.Inner.Invoke(arg10);
        return new MemberAccessBuilders.TypeAddressSpaceNameFunc(next);
      }
    }
    /// <summary>
    /// Returns its input string unchanged.
    /// </summary>
    [Serializable]
    internal class StringEchoFuncB : FSharpFunc<string, string> {
      internal StringEchoFuncB() {
      }
      public override string Invoke(string x) {
        return x;
      }
    }
    /// <summary>
    /// On each call it asks GlobalVariableSymbol.Define for a name, using the supplied context plus
    /// the captured symbol's address space and value type, with null as the last argument. The
    /// address space and type are read from the symbol at call time.
    /// </summary>
    [Serializable]
    internal class GlobalVariableValueNameFunc : FSharpFunc<Alea.IRModuleBuildingContext, string> {
      public Alea.GlobalVariableSymbol @this;
      internal GlobalVariableValueNameFunc(Alea.GlobalVariableSymbol symbol) {
        this.@this = symbol;
      }
      public override string Invoke(Alea.IRModuleBuildingContext ctx) {
        Alea.AddressSpace addressSpace = this.@this.addressSpace;
        System.Type valueType = this.@this.valueType;
        // The string returned by Define is passed straight back to the caller.
        return Alea.GlobalVariableSymbol.Define(ctx, addressSpace, valueType, null);
      }
    }
    /// <summary>
    /// Same body as GlobalVariableValueNameFunc, so for the same symbol and context both produce
    /// the same Define call.
    /// </summary>
    [Serializable]
    internal class GlobalVariableRefNameFunc : FSharpFunc<Alea.IRModuleBuildingContext, string> {
      public Alea.GlobalVariableSymbol @this;
      internal GlobalVariableRefNameFunc(Alea.GlobalVariableSymbol symbol) {
        this.@this = symbol;
      }
      public override string Invoke(Alea.IRModuleBuildingContext ctx) {
        Alea.AddressSpace addressSpace = this.@this.addressSpace;
        System.Type valueType = this.@this.valueType;
        return Alea.GlobalVariableSymbol.Define(ctx, addressSpace, valueType, null);
      }
    }
    /// <summary>
    /// Same body as the other two GlobalVariable name functions: a Define call with the symbol's
    /// address space, its value type and null.
    /// </summary>
    [Serializable]
    internal class GlobalVariablePtrNameFunc : FSharpFunc<Alea.IRModuleBuildingContext, string> {
      public Alea.GlobalVariableSymbol @this;
      internal GlobalVariablePtrNameFunc(Alea.GlobalVariableSymbol symbol) {
        this.@this = symbol;
      }
      public override string Invoke(Alea.IRModuleBuildingContext ctx) {
        Alea.AddressSpace addressSpace = this.@this.addressSpace;
        System.Type valueType = this.@this.valueType;
        return Alea.GlobalVariableSymbol.Define(ctx, addressSpace, valueType, null);
      }
    }
    /// <summary>
    /// Fails through FailWith with the given message; the F# reference cell it is typed to return
    /// is never created.
    /// </summary>
    [Serializable]
    internal class ThrowingRefFunc<T> : FSharpFunc<string, FSharpRef<T>> {
      internal ThrowingRefFunc() {
      }
      public override FSharpRef<T> Invoke(string message) {
        return Operators.FailWith<FSharpRef<T>>(message);
      }
    }
    /// <summary>
    /// Fails through FailWith with the given message; no device pointer is produced.
    /// </summary>
    [Serializable]
    internal class ThrowingDevicePointerFunc<T> : FSharpFunc<string, Alea.deviceptr<T>> {
      internal ThrowingDevicePointerFunc() {
      }
      public override Alea.deviceptr<T> Invoke(string message) {
        return Operators.FailWith<Alea.deviceptr<T>>(message);
      }
    }
    /// <summary>
    /// Generic failing continuation: FailWith raises Exception, so T is only a type placeholder.
    /// </summary>
    [Serializable]
    internal class ThrowingValueFunc<T> : FSharpFunc<string, T> {
      internal ThrowingValueFunc() {
      }
      public override T Invoke(string message) {
        return Operators.FailWith<T>(message);
      }
    }
    /// <summary>
    /// Fails through FailWith even where the expected result is only unit.
    /// </summary>
    [Serializable]
    internal class ThrowingUnitFunc : FSharpFunc<string, Unit> {
      internal ThrowingUnitFunc() {
      }
      public override Unit Invoke(string message) {
        return Operators.FailWith<Unit>(message);
      }
    }
    /// <summary>
    /// Same behaviour as ThrowingTypeQualifierFunc: it raises Exception through FailWith.
    /// </summary>
    [Serializable]
    internal class ThrowingTypeQualifierFuncCopy : FSharpFunc<string, Alea.TypeQualifier> {
      internal ThrowingTypeQualifierFuncCopy() {
      }
      public override Alea.TypeQualifier Invoke(string message) {
        return Operators.FailWith<Alea.TypeQualifier>(message);
      }
    }
    /// <summary>
    /// Returns its input string unchanged.
    /// </summary>
    [Serializable]
    internal class StringEchoFuncC : FSharpFunc<string, string> {
      internal StringEchoFuncC() {
      }
      public override string Invoke(string x) {
        return x;
      }
    }
    /// <summary>
    /// Innermost layer of the string → Type → int → AddressSpace chain; it forwards the address
    /// space to Inner.
    /// </summary>
    [Serializable]
    internal class AddressSpaceNameFuncCopy : FSharpFunc<Alea.AddressSpace, string> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Alea.AddressSpace, string> Inner;
      internal AddressSpaceNameFuncCopy(FSharpFunc<Alea.AddressSpace, string> inner) {
        this.Inner = inner;
      }
      public override string Invoke(Alea.AddressSpace arg40) {
        return this.Inner.Invoke(arg40);
      }
    }
    /// <summary>
    /// Takes the integer argument and wraps the remaining address-space function in
    /// AddressSpaceNameFuncCopy.
    /// </summary>
    [Serializable]
    internal class IntAddressSpaceNameFunc : FSharpFunc<int, FSharpFunc<Alea.AddressSpace, string>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<Alea.AddressSpace, string>> Inner;
      internal IntAddressSpaceNameFunc(FSharpFunc<int, FSharpFunc<Alea.AddressSpace, string>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<Alea.AddressSpace, string> Invoke(int arg30) {
        FSharpFunc<Alea.AddressSpace, string> next = this.Inner.Invoke(arg30);
        return new MemberAccessBuilders.AddressSpaceNameFuncCopy(next);
      }
    }
    /// <summary>
    /// Takes the Type and wraps the remainder in IntAddressSpaceNameFunc.
    /// </summary>
    [Serializable]
    internal class TypeIntAddressSpaceNameFunc : FSharpFunc<System.Type, FSharpFunc<int, FSharpFunc<Alea.AddressSpace, string>>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<System.Type, FSharpFunc<int, FSharpFunc<Alea.AddressSpace, string>>> Inner;
      internal TypeIntAddressSpaceNameFunc(FSharpFunc<System.Type, FSharpFunc<int, FSharpFunc<Alea.AddressSpace, string>>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<int, FSharpFunc<Alea.AddressSpace, string>> Invoke(System.Type arg20) {
        FSharpFunc<int, FSharpFunc<Alea.AddressSpace, string>> next = this.Inner.Invoke(arg20);
        return new MemberAccessBuilders.IntAddressSpaceNameFunc(next);
      }
    }
    /// <summary>
    /// Outermost layer of the four-argument naming chain, taking the text first.
    /// </summary>
    [Serializable]
    internal class StringTypeIntAddressSpaceNameFunc : FSharpFunc<string, FSharpFunc<System.Type, FSharpFunc<int, FSharpFunc<Alea.AddressSpace, string>>>> {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<System.Type, FSharpFunc<int, FSharpFunc<Alea.AddressSpace, string>>>> Inner;
      internal StringTypeIntAddressSpaceNameFunc(FSharpFunc<string, FSharpFunc<System.Type, FSharpFunc<int, FSharpFunc<Alea.AddressSpace, string>>>> inner) {
        this.Inner = inner;
      }
      public override FSharpFunc<System.Type, FSharpFunc<int, FSharpFunc<Alea.AddressSpace, string>>> Invoke(string arg10) {
        FSharpFunc<System.Type, FSharpFunc<int, FSharpFunc<Alea.AddressSpace, string>>> next = this.Inner.Invoke(arg10);
        return new MemberAccessBuilders.TypeIntAddressSpaceNameFunc(next);
      }
    }
    /// <summary>
    /// Returns its input string unchanged.
    /// </summary>
    [Serializable]
    internal class StringEchoFuncD : FSharpFunc<string, string> {
      internal StringEchoFuncD() {
      }
      public override string Invoke(string x) {
        return x;
      }
    }
    /// <summary>
    /// Asks GlobalArraySymbol.Define for a name from the context and the captured symbol's address
    /// space, element type and length. All three are read from the symbol on each call.
    /// </summary>
    [Serializable]
    internal class GlobalArrayItemNameFunc : FSharpFunc<Alea.IRModuleBuildingContext, string> {
      public Alea.GlobalArraySymbol @this;
      internal GlobalArrayItemNameFunc(Alea.GlobalArraySymbol symbol) {
        this.@this = symbol;
      }
      public override string Invoke(Alea.IRModuleBuildingContext ctx) {
        return Alea.GlobalArraySymbol.Define(ctx, this.@this.addressSpace, this.@this.elementType, this.@this.length);
      }
    }
    /// <summary>
    /// Identical body to GlobalArrayItemNameFunc, so both give the same Define call for the same
    /// symbol and context.
    /// </summary>
    [Serializable]
    internal class GlobalArrayPtrNameFunc : FSharpFunc<Alea.IRModuleBuildingContext, string> {
      public Alea.GlobalArraySymbol @this;
      internal GlobalArrayPtrNameFunc(Alea.GlobalArraySymbol symbol) {
        this.@this = symbol;
      }
      public override string Invoke(Alea.IRModuleBuildingContext ctx) {
        return Alea.GlobalArraySymbol.Define(ctx, this.@this.addressSpace, this.@this.elementType, this.@this.length);
      }
    }
    /// <summary>
    /// Fails through FailWith; no device pointer is returned.
    /// </summary>
    [Serializable]
    internal class ThrowingDevicePointerFuncCopy<T> : FSharpFunc<string, Alea.deviceptr<T>> {
      internal ThrowingDevicePointerFuncCopy() {
      }
      public override Alea.deviceptr<T> Invoke(string message) {
        return Operators.FailWith<Alea.deviceptr<T>>(message);
      }
    }
    /// <summary>
    /// Generic FailWith continuation that raises Exception with the message.
    /// </summary>
    [Serializable]
    internal class ThrowingValueFuncCopy<T> : FSharpFunc<string, T> {
      internal ThrowingValueFuncCopy() {
      }
      public override T Invoke(string message) {
        return Operators.FailWith<T>(message);
      }
    }
    /// <summary>
    /// FailWith continuation typed to unit; it always raises.
    /// </summary>
    [Serializable]
    internal class ThrowingUnitFuncCopy : FSharpFunc<string, Unit> {
      internal ThrowingUnitFuncCopy() {
      }
      public override Unit Invoke(string message) {
        return Operators.FailWith<Unit>(message);
      }
    }
    /// <summary>
    /// Another generic FailWith continuation, with the same behaviour as ThrowingValueFunc.
    /// </summary>
    [Serializable]
    internal class ThrowingValueFuncSecond<T> : FSharpFunc<string, T> {
      internal ThrowingValueFuncSecond() {
      }
      public override T Invoke(string message) {
        return Operators.FailWith<T>(message);
      }
    }
    /// <summary>
    /// Projects a function parameter slot to its IR type.
    /// </summary>
    [Serializable]
    internal class ParamSlotTypeFunc : FSharpFunc<Alea.Constructs.IRFunctionParamSlot, Alea.Constructs.IRType> {
      internal ParamSlotTypeFunc() {
      }
      public override Alea.Constructs.IRType Invoke(Alea.Constructs.IRFunctionParamSlot irParamSlot) {
        return irParamSlot.Type;
      }
    }
    /// <summary>
    /// Two-argument selector over indexed parameter slots, in which the index is ignored. A slot
    /// whose type has needTrack set yields Some of a flag that is true when embedded integer 49327
    /// is nonzero. Any other slot yields None, whatever its index.
    /// </summary>
    [Serializable]
    internal class TrackedParamFlagFunc : OptimizedClosures.FSharpFunc<int, Alea.Constructs.IRFunctionParamSlot, FSharpOption<bool>> {
      internal TrackedParamFlagFunc() {
      }
      /// <summary>
      /// A null result here is None, not a missing value.
      /// </summary>
      public override FSharpOption<bool> Invoke(int i, Alea.Constructs.IRFunctionParamSlot slot) => 
          slot.Type.needTrack ? FSharpOption<bool>.Some(EmbeddedData.GetInt(49327) != 0) : null;
    }
    /// <summary>
    /// Same shape as TrackedParamFlagFunc but reads embedded integer 49331. The two embedded values
    /// are read separately, so the two selectors need not yield the same flag.
    /// </summary>
    [Serializable]
    internal class TrackedParamFlagFuncCopy : OptimizedClosures.FSharpFunc<int, Alea.Constructs.IRFunctionParamSlot, FSharpOption<bool>> {
      internal TrackedParamFlagFuncCopy() {
      }
      public override FSharpOption<bool> Invoke(int i, Alea.Constructs.IRFunctionParamSlot slot) => 
          slot.Type.needTrack ? FSharpOption<bool>.Some(EmbeddedData.GetInt(49331) != 0) : null;
    }
    /// <summary>
    /// Returns the option unchanged: None stays None and Some keeps its boolean.
    /// </summary>
    [Serializable]
    internal class OptionBoolIdentityFunc : FSharpFunc<FSharpOption<bool>, FSharpOption<bool>> {
      internal OptionBoolIdentityFunc() {
      }
      public override FSharpOption<bool> Invoke(FSharpOption<bool> x) {
        return x;
      }
    }
    /// <summary>
    /// Same identity on boolean options as OptionBoolIdentityFunc.
    /// </summary>
    [Serializable]
    internal class OptionBoolIdentityFuncCopy : FSharpFunc<FSharpOption<bool>, FSharpOption<bool>> {
      internal OptionBoolIdentityFuncCopy() {
      }
      public override FSharpOption<bool> Invoke(FSharpOption<bool> x) {
        return x;
      }
    }
  }
}
