/*
 * Turns message-catalog printf formats into F# function objects and wraps each function they
 * return. Each factory takes a tuple of a string and a PrintfFormat, passes both to
 * MessageCatalog.ApplyFormat, and returns the resulting function inside an adapter whose Invoke
 * forwards to it. Curried formats get nested adapters: applying an outer adapter to one argument
 * calls its inner function and wraps the partial result in the next adapter down. Every
 * application step therefore yields another wrapper until the final string comes back. The
 * adapters hold only the one function stored by their constructor, and every constructor first
 * calls RuntimeInitializer.EnsureInitialized.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Messages;
using RuntimeSupport;
namespace FormatClosures {

// Closures

internal static partial class ClosureFactories {

internal partial class StringFuncAdapter10 : FSharpFunc<string,string> {
  /// <summary>
  /// NoInlining stops the JIT from folding this constructor into its caller, so it stays a separate
  /// frame in stack traces. The same attribute is on every constructor and Invoke in this file.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal StringFuncAdapter10(FSharpFunc<string,string> clo1) {
    // Initialization runs before the field is assigned, so the stored function is never visible
    // before that call returns.
    RuntimeInitializer.EnsureInitialized(); {
      // The wrapped function is kept as given. A null argument is not rejected here and only fails
      // later, when Invoke dereferences it.
      this.Inner = clo1;
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override string Invoke(string a) {
    {
      // Pure forwarding: the result and any exception from Inner come back to the caller
      // unchanged.
      return Inner.Invoke(a);
    }
  }
}

/// <summary>
/// Stateless factory that maps a (key string, one-string format) pair to a string-to-string
/// function wrapped in StringFuncAdapter10.
/// </summary>
[Serializable]
internal class PrintfStringFactory7 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal PrintfStringFactory7() {
    RuntimeInitializer.EnsureInitialized(); {
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override FSharpFunc<string,string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
    {
      // A null tuple throws NullReferenceException here, before ApplyFormat is reached.
      string a = tupledArg.Item1;
      PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string> b = tupledArg.Item2;
      // Implicit upcast to the four-parameter PrintfFormat base class from FSharp.Core. This drops
      // the tuple type argument, which is the shape ApplyFormat accepts.
      PrintfFormat<FSharpFunc<string,string>,Unit,string,string> c = b;
      // The first string and the format are passed together. How the string is used to build the
      // function is decided inside MessageCatalog.
      FSharpFunc<string,string> d = MessageCatalog.ApplyFormat<FSharpFunc<string,string>>(a, c);
      // A new adapter is allocated on every call, even when the same tuple is passed twice.
      return new StringFuncAdapter10(d);
    }
  }
}

/// <summary>
/// Single-argument forwarder produced by PrintfStringTransformFactory.
/// </summary>
[Serializable]
internal class StringTransform2 : FSharpFunc<string,string> {
  /// <summary>
  /// DebuggerBrowsable(Never) hides this field from debugger variable windows. Hiding it does not
  /// make it less accessible to code, since it is public.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  public FSharpFunc<string,string> innerStringFunc;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal StringTransform2(FSharpFunc<string,string> clo1) {
    RuntimeInitializer.EnsureInitialized(); {
      this.innerStringFunc = clo1;
    }
  }
  /// <summary>
  /// Returns exactly what innerStringFunc returns for a. A null field throws NullReferenceException
  /// here.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override string Invoke(string a) {
    {
      return innerStringFunc.Invoke(a);
    }
  }
}

/// <summary>
/// Follows the same steps as PrintfStringFactory7, but wraps the result in StringTransform2.
/// </summary>
[Serializable]
internal class PrintfStringTransformFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal PrintfStringTransformFactory() {
    RuntimeInitializer.EnsureInitialized(); {
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override FSharpFunc<string,string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
    {
      string a = tupledArg.Item1;
      PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string> b = tupledArg.Item2;
      PrintfFormat<FSharpFunc<string,string>,Unit,string,string> c = b;
      FSharpFunc<string,string> d = MessageCatalog.ApplyFormat<FSharpFunc<string,string>>(a, c);
      // The returned wrapper adds no behaviour, so callers see the same strings ApplyFormat's
      // function would produce.
      return new StringTransform2(d);
    }
  }
}

/// <summary>
/// Final stage of the string-then-int chain: takes the int argument and returns the formatted
/// string.
/// </summary>
[Serializable]
internal class IntToStringAdapter2 : FSharpFunc<int,string> {
  [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
  public FSharpFunc<int,string> innerIntFunc;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal IntToStringAdapter2(FSharpFunc<int,string> clo2) {
    RuntimeInitializer.EnsureInitialized(); {
      this.innerIntFunc = clo2;
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override string Invoke(int a) {
    {
      return innerIntFunc.Invoke(a);
    }
  }
}

/// <summary>
/// First stage of the string-then-int chain. It consumes the string argument and returns a function
/// still waiting for the int.
/// </summary>
[Serializable]
internal class StringToIntFuncAdapter : FSharpFunc<string,FSharpFunc<int,string>> {
  [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
  public FSharpFunc<string,FSharpFunc<int,string>> innerIntFactoryFunc;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal StringToIntFuncAdapter(FSharpFunc<string,FSharpFunc<int,string>> clo1) {
    RuntimeInitializer.EnsureInitialized(); {
      this.innerIntFactoryFunc = clo1;
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override FSharpFunc<int,string> Invoke(string a) {
    {
      // Partial application: the inner curried function receives only the string, and its
      // int-taking remainder is captured in b.
      FSharpFunc<int,string> b = innerIntFactoryFunc.Invoke(a);
      // The remainder is rewrapped rather than returned directly, so the second application also
      // goes through an adapter.
      return new IntToStringAdapter2(b);
    }
  }
}

/// <summary>
/// Builds a curried string-then-int formatter. For example, calling Invoke("x") on the result goes
/// through StringToIntFuncAdapter to d.Invoke("x"), which is wrapped in IntToStringAdapter2.
/// Calling Invoke(3) on that wrapper then returns d.Invoke("x").Invoke(3).
/// </summary>
[Serializable]
internal class PrintfStringIntFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<int,string>>,Unit,string,string,Tuple<string, int>>>,FSharpFunc<string,FSharpFunc<int,string>>> {
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal PrintfStringIntFactory() {
    RuntimeInitializer.EnsureInitialized(); {
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override FSharpFunc<string,FSharpFunc<int,string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<int,string>>,Unit,string,string,Tuple<string, int>>> tupledArg) {
    {
      string a = tupledArg.Item1;
      PrintfFormat<FSharpFunc<string,FSharpFunc<int,string>>,Unit,string,string,Tuple<string, int>> b = tupledArg.Item2;
      // The tuple type argument Tuple<string,int> is dropped by the upcast. The printer type
      // parameter still carries the string-then-int shape.
      PrintfFormat<FSharpFunc<string,FSharpFunc<int,string>>,Unit,string,string> c = b;
      // The returned function takes its two arguments one at a time rather than as a tuple.
      FSharpFunc<string,FSharpFunc<int,string>> d = MessageCatalog.ApplyFormat<FSharpFunc<string,FSharpFunc<int,string>>>(a, c);
      return new StringToIntFuncAdapter(d);
    }
  }
}

/// <summary>
/// Forwarding wrapper used as the result of PrintfStringFormatFactory.
/// </summary>
[Serializable]
internal class StringTransformWrapper2 : FSharpFunc<string,string> {
  [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
  public FSharpFunc<string,string> innerStringFunc;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal StringTransformWrapper2(FSharpFunc<string,string> clo1) {
    RuntimeInitializer.EnsureInitialized(); {
      this.innerStringFunc = clo1;
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override string Invoke(string a) {
    {
      return innerStringFunc.Invoke(a);
    }
  }
}

/// <summary>
/// Third factory with the same one-string format type. Its only difference is the adapter class it
/// returns.
/// </summary>
[Serializable]
internal class PrintfStringFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal PrintfStringFormatFactory() {
    RuntimeInitializer.EnsureInitialized(); {
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override FSharpFunc<string,string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
    {
      string a = tupledArg.Item1;
      PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string> b = tupledArg.Item2;
      PrintfFormat<FSharpFunc<string,string>,Unit,string,string> c = b;
      FSharpFunc<string,string> d = MessageCatalog.ApplyFormat<FSharpFunc<string,string>>(a, c);
      // The wrapper keeps d as its only state.
      return new StringTransformWrapper2(d);
    }
  }
}

/// <summary>
/// Last stage of the two-string chain built by StringToCurriedAdapter. It supplies the second
/// string and yields the text.
/// </summary>
[Serializable]
internal class StringCurriedAdapter : FSharpFunc<string,string> {
  [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
  public FSharpFunc<string,string> innerStringFunc;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal StringCurriedAdapter(FSharpFunc<string,string> clo2) {
    RuntimeInitializer.EnsureInitialized(); {
      this.innerStringFunc = clo2;
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override string Invoke(string a) {
    {
      return innerStringFunc.Invoke(a);
    }
  }
}

/// <summary>
/// Applies the first of two strings and wraps the remaining one-string function in
/// StringCurriedAdapter.
/// </summary>
[Serializable]
internal class StringToCurriedAdapter : FSharpFunc<string,FSharpFunc<string,string>> {
  [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
  public FSharpFunc<string,FSharpFunc<string,string>> innerCurriedFunc;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal StringToCurriedAdapter(FSharpFunc<string,FSharpFunc<string,string>> clo1) {
    RuntimeInitializer.EnsureInitialized(); {
      this.innerCurriedFunc = clo1;
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override FSharpFunc<string,string> Invoke(string a) {
    {
      // Only the first argument is consumed here. The second is supplied when the caller invokes
      // the returned adapter.
      FSharpFunc<string,string> b = innerCurriedFunc.Invoke(a);
      return new StringCurriedAdapter(b);
    }
  }
}

/// <summary>
/// Builds a two-string curried formatter. Applying it as f.Invoke("a").Invoke("b") runs through
/// StringToCurriedAdapter and then StringCurriedAdapter before reaching d.Invoke("a").Invoke("b").
/// </summary>
[Serializable]
internal class PrintfCurriedStringFactory2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string, string>>>,FSharpFunc<string,FSharpFunc<string,string>>> {
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal PrintfCurriedStringFactory2() {
    RuntimeInitializer.EnsureInitialized(); {
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string, string>>> tupledArg) {
    {
      string a = tupledArg.Item1;
      PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string, string>> b = tupledArg.Item2;
      PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> c = b;
      FSharpFunc<string,FSharpFunc<string,string>> d = MessageCatalog.ApplyFormat<FSharpFunc<string,FSharpFunc<string,string>>>(a, c);
      // Wrapping d means each partial application allocates its own StringCurriedAdapter.
      return new StringToCurriedAdapter(d);
    }
  }
}

/// <summary>
/// Second-stage forwarder returned by StringToCurriedAdapter2.
/// </summary>
[Serializable]
internal class StringTransformAdapter : FSharpFunc<string,string> {
  [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
  public FSharpFunc<string,string> innerStringFunc;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal StringTransformAdapter(FSharpFunc<string,string> clo2) {
    RuntimeInitializer.EnsureInitialized(); {
      this.innerStringFunc = clo2;
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override string Invoke(string a) {
    {
      return innerStringFunc.Invoke(a);
    }
  }
}

/// <summary>
/// Same shape as StringToCurriedAdapter, but it wraps the partial result in StringTransformAdapter.
/// </summary>
[Serializable]
internal class StringToCurriedAdapter2 : FSharpFunc<string,FSharpFunc<string,string>> {
  [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
  public FSharpFunc<string,FSharpFunc<string,string>> innerCurriedFunc;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal StringToCurriedAdapter2(FSharpFunc<string,FSharpFunc<string,string>> clo1) {
    RuntimeInitializer.EnsureInitialized(); {
      this.innerCurriedFunc = clo1;
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override FSharpFunc<string,string> Invoke(string a) {
    {
      FSharpFunc<string,string> b = innerCurriedFunc.Invoke(a);
      return new StringTransformAdapter(b);
    }
  }
}

/// <summary>
/// Two-string curried factory with the same signature as PrintfCurriedStringFactory2. Only the
/// adapter chain it returns differs.
/// </summary>
[Serializable]
internal class PrintfCurriedPairFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string, string>>>,FSharpFunc<string,FSharpFunc<string,string>>> {
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal PrintfCurriedPairFactory() {
    RuntimeInitializer.EnsureInitialized(); {
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string, string>>> tupledArg) {
    {
      string a = tupledArg.Item1;
      PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string, string>> b = tupledArg.Item2;
      PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> c = b;
      FSharpFunc<string,FSharpFunc<string,string>> d = MessageCatalog.ApplyFormat<FSharpFunc<string,FSharpFunc<string,string>>>(a, c);
      // Outer wrapper for a two-step chain: StringToCurriedAdapter2, then StringTransformAdapter.
      return new StringToCurriedAdapter2(d);
    }
  }
}

/// <summary>
/// Innermost stage of the three-string chain. It receives the third string and returns the result.
/// </summary>
[Serializable]
internal class CurriedStringTransform : FSharpFunc<string,string> {
  [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
  public FSharpFunc<string,string> innerStringFunc;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal CurriedStringTransform(FSharpFunc<string,string> clo3) {
    RuntimeInitializer.EnsureInitialized(); {
      this.innerStringFunc = clo3;
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override string Invoke(string a) {
    {
      return innerStringFunc.Invoke(a);
    }
  }
}

/// <summary>
/// Middle stage of the three-string chain: it takes the second string and wraps what remains in
/// CurriedStringTransform.
/// </summary>
[Serializable]
internal class CurriedStringToCurriedAdapter : FSharpFunc<string,FSharpFunc<string,string>> {
  [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
  public FSharpFunc<string,FSharpFunc<string,string>> innerCurriedFunc;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal CurriedStringToCurriedAdapter(FSharpFunc<string,FSharpFunc<string,string>> clo2) {
    RuntimeInitializer.EnsureInitialized(); {
      this.innerCurriedFunc = clo2;
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override FSharpFunc<string,string> Invoke(string a) {
    {
      // b still needs the third string, and the caller supplies it through the returned wrapper.
      FSharpFunc<string,string> b = innerCurriedFunc.Invoke(a);
      return new CurriedStringTransform(b);
    }
  }
}

/// <summary>
/// Outermost stage of the three-string chain. For Invoke("a"), Invoke("b"), Invoke("c") in turn,
/// the wrappers are Curried3StringAdapter, then CurriedStringToCurriedAdapter, then
/// CurriedStringTransform, ending with the inner function's result for "a", "b", "c".
/// </summary>
[Serializable]
internal class Curried3StringAdapter : FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> {
  [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
  public FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> innerCurriedFunc;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal Curried3StringAdapter(FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> clo1) {
    RuntimeInitializer.EnsureInitialized(); {
      this.innerCurriedFunc = clo1;
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(string a) {
    {
      // Consumes the first of three strings and wraps the two-string remainder in the middle-stage
      // adapter.
      FSharpFunc<string,FSharpFunc<string,string>> b = innerCurriedFunc.Invoke(a);
      return new CurriedStringToCurriedAdapter(b);
    }
  }
}

[Serializable]
internal partial class PrintfCurriedTripleFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string,Tuple<string, string, string>>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> {
  /// <summary>
  /// Like the other factories, this constructor stores nothing. It only performs the runtime
  /// initialization call.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal PrintfCurriedTripleFactory() {
    RuntimeInitializer.EnsureInitialized(); {
    }
  }
}

}

}
