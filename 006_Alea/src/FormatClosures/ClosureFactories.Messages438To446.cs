/*
 * Turns a pair of a string and an F# printf format into a callable function. Each factory's Invoke
 * splits the tuple, upcasts the format to its four-parameter base, hands both to
 * Messages.MessageCatalog.ApplyFormat and wraps the function it gets back. The wrapper classes
 * hold that function and forward each call to it unchanged. For two-argument formats,
 * CurriedStringFunc and CurriedIntFormatFunc apply the first argument and wrap the partial result
 * in StringFuncCarrier or IntFormatFunc. Every constructor here calls
 * RuntimeSupport.RuntimeInitializer.EnsureInitialized before storing anything, and instances share
 * no state: each wrapper owns only its own inner reference.
 */
#pragma warning disable 1591

namespace FormatClosures
{

  internal static partial class ClosureFactories
  {
    internal partial class FormatHandlerBinder : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>>, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      /// <summary>
      /// NoInlining asks the JIT not to inline this method. The same attribute sits on every
      /// constructor and Invoke in this file.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
      {
        // Reading Item1 on a null tuple throws NullReferenceException before ApplyFormat is
        // reached, because no argument is checked here.
        string a = tupledArg.Item1;
        // Item2 is the format with five type arguments: printer FSharpFunc<string,string>, state
        // Unit, residue string, result string and tuple type string. Its printer type means one
        // string goes in and one string comes out.
        global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
        // The five-parameter PrintfFormat derives from the four-parameter one, so this is a
        // reference upcast to the type ApplyFormat takes. c and b are the same object, and nothing
        // is copied or rebuilt.
        global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> c = b;
        // ApplyFormat gets the printer type as its type argument, so its result is typed as a
        // function from one string to a string. What it does with the string and the format is
        // decided inside MessageCatalog.
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> d = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, c);
        // The result is not returned bare but wrapped in a StringFuncForwarder6 built from d. Each
        // sibling factory below follows this same shape and differs only in the wrapper class it
        // constructs.
        return new ClosureFactories.StringFuncForwarder6(d);
      }
    }

    /// <summary>
    /// A closure over one string-to-string function, created by TupledFormatTwoFactory.
    /// Serializable marks the type for runtime serialization, so the Inner reference is part of its
    /// serialized state.
    /// </summary>
    [global::System.Serializable()]
    internal class StringFuncDelegate2 : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      /// <summary>
      /// DebuggerBrowsableState.Never hides this field from debugger variable windows. It is public
      /// and not readonly, so code with access can replace it after construction, and later calls
      /// then go to the new function.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      /// <summary>
      /// The constructor accepts clo1 without a null check. A null here only surfaces later, as a
      /// NullReferenceException from Invoke.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringFuncDelegate2(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
      {
        // EnsureInitialized runs before the assignment. If it throws, the object is never
        // completed and Inner is never set.
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.Inner = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        // Pure pass-through: neither the argument nor the result is inspected or changed. For
        // "abc" the caller gets exactly what Inner returns for "abc".
        return this.Inner.Invoke(a);
      }
    }

    /// <summary>
    /// Same steps as FormatHandlerBinder.Invoke, plus its own parameterless constructor. The
    /// function ApplyFormat returns is wrapped in a StringFuncDelegate2.
    /// </summary>
    [global::System.Serializable()]
    internal class TupledFormatTwoFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>>, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TupledFormatTwoFactory()
      {
        // The factory holds no fields. Its constructor only triggers EnsureInitialized, so
        // creating a factory has that effect even if Invoke is never called.
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
        global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> c = b;
        // Each Invoke calls ApplyFormat again and nothing is cached, so two calls with the same
        // tuple give two separate wrapper objects.
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> d = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, c);
        return new ClosureFactories.StringFuncDelegate2(d);
      }
    }

    /// <summary>
    /// Forwarding wrapper paired with TupledFormatThreeFactory. It has the same layout and behavior
    /// as StringFuncDelegate2 but is a separate class, so a change meant for every wrapper has to
    /// be made in each one.
    /// </summary>
    [global::System.Serializable()]
    internal class StringFuncRelay : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringFuncRelay(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.Inner = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        // Inner is read on every call rather than captured at construction, so a later assignment
        // to the public field redirects this call.
        return this.Inner.Invoke(a);
      }
    }

    /// <summary>
    /// Third factory of the one-string-argument kind. Its output is a StringFuncRelay around the
    /// function from ApplyFormat.
    /// </summary>
    [global::System.Serializable()]
    internal class TupledFormatThreeFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>>, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TupledFormatThreeFactory()
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
        global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> c = b;
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> d = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, c);
        // The wrapper type is the only thing that tells this factory's result apart from the
        // others. That matters to any type test or serialization of the returned object.
        return new ClosureFactories.StringFuncRelay(d);
      }
    }

    /// <summary>
    /// Holds the function produced by TupledFormatFourFactory and forwards each call to it
    /// unchanged.
    /// </summary>
    [global::System.Serializable()]
    internal class StringFuncProxy : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringFuncProxy(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.Inner = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        // If Inner is null, this instance call throws NullReferenceException.
        return this.Inner.Invoke(a);
      }
    }

    /// <summary>
    /// Fourth one-string-argument factory. Apart from the class it constructs, StringFuncProxy,
    /// each step matches TupledFormatTwoFactory.Invoke.
    /// </summary>
    [global::System.Serializable()]
    internal class TupledFormatFourFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>>, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TupledFormatFourFactory()
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
        // Upcast only: the format object is not converted or changed here.
        global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> c = b;
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> d = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, c);
        return new ClosureFactories.StringFuncProxy(d);
      }
    }

    /// <summary>
    /// Wrapper built by TupledFormatFiveFactory. It copies clo1 into Inner only after
    /// initialization has run.
    /// </summary>
    [global::System.Serializable()]
    internal class StringFuncAdapter4 : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringFuncAdapter4(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.Inner = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        // The same string it receives is passed on, so empty or null strings reach Inner as they
        // are.
        return this.Inner.Invoke(a);
      }
    }

    /// <summary>
    /// Fifth one-string-argument factory, returning a StringFuncAdapter4.
    /// </summary>
    [global::System.Serializable()]
    internal class TupledFormatFiveFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>>, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TupledFormatFiveFactory()
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
        global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> c = b;
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> d = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, c);
        return new ClosureFactories.StringFuncAdapter4(d);
      }
    }

    /// <summary>
    /// Wrapper created by TupledFormatSixFactory. It adds no behavior beyond holding and calling
    /// Inner.
    /// </summary>
    [global::System.Serializable()]
    internal class StringFuncWrapper15 : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringFuncWrapper15(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.Inner = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        return this.Inner.Invoke(a);
      }
    }

    /// <summary>
    /// Sixth factory of this kind. The tuple's string and format are read once per call and are not
    /// kept after Invoke returns.
    /// </summary>
    [global::System.Serializable()]
    internal class TupledFormatSixFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>>, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TupledFormatSixFactory()
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
        global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> c = b;
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> d = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, c);
        return new ClosureFactories.StringFuncWrapper15(d);
      }
    }

    /// <summary>
    /// Wrapper for the second step of a two-string format. CurriedStringFunc.Invoke creates one
    /// around the partial function left after the first string has been applied.
    /// </summary>
    [global::System.Serializable()]
    internal class StringFuncCarrier : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      /// <summary>
      /// The parameter is named clo2 rather than clo1, but it is stored in Inner just as in the
      /// other wrappers.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringFuncCarrier(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo2)
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.Inner = clo2;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        // Applying the second string here completes the chain that CurriedStringFunc started.
        return this.Inner.Invoke(a);
      }
    }

    /// <summary>
    /// Wraps a curried function of two strings. It takes one argument per call, the way FSharpFunc
    /// values are applied.
    /// </summary>
    [global::System.Serializable()]
    internal class CurriedStringFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      /// <summary>
      /// Holds the whole two-step function from ApplyFormat. One call to Invoke consumes only the
      /// first string.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerCurried;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CurriedStringFunc(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo1)
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.InnerCurried = clo1;
      }
      /// <summary>
      /// Trace for "x" then "y": this Invoke calls InnerCurried.Invoke("x") and gets back a
      /// one-string function b, then returns StringFuncCarrier(b). The caller's next call, with
      /// "y", reaches b.Invoke("y").
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string a)
      {
        // The first application happens right away, so any work InnerCurried does for the first
        // argument runs now, before the second string is known.
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> b = this.InnerCurried.Invoke(a);
        // Each call creates a new StringFuncCarrier. Applying the same first string twice
        // therefore gives two distinct wrappers.
        return new ClosureFactories.StringFuncCarrier(b);
      }
    }

    /// <summary>
    /// Factory for formats whose printer takes two strings one after another. The fifth type
    /// argument, Tuple&lt;string,string&gt;, is the tupled form of those two arguments, while the
    /// printer type is the curried form.
    /// </summary>
    [global::System.Serializable()]
    internal class CurriedFormatFactory4 : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>>, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CurriedFormatFactory4()
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>> tupledArg)
      {
        string a = tupledArg.Item1;
        // Item2 carries the two-argument format, and Item1 is the string passed along with it to
        // ApplyFormat.
        global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>> b = tupledArg.Item2;
        // The upcast to the four-parameter base drops only the Tuple<string,string> type argument;
        // the printer type stays curried.
        global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string> c = b;
        // With the curried printer as type argument, ApplyFormat returns a function from a string
        // to another string-to-string function.
        global::Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> d = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>(a, c);
        // Each step of the returned function goes through its own wrapper: CurriedStringFunc for
        // the first string and StringFuncCarrier for the second.
        return new ClosureFactories.CurriedStringFunc(d);
      }
    }

    /// <summary>
    /// Wrapper built by TupledFormatSevenFactory. It forwards to Inner without change.
    /// </summary>
    [global::System.Serializable()]
    internal class StringFuncBinder2 : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringFuncBinder2(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.Inner = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        return this.Inner.Invoke(a);
      }
    }

    /// <summary>
    /// Seventh one-string-argument factory, returning StringFuncBinder2. Its Invoke signature fixes
    /// the format type, so a two-string format like the one CurriedFormatFactory4 takes cannot be
    /// passed here.
    /// </summary>
    [global::System.Serializable()]
    internal class TupledFormatSevenFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>>, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TupledFormatSevenFactory()
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
        global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> c = b;
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> d = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, c);
        return new ClosureFactories.StringFuncBinder2(d);
      }
    }

    /// <summary>
    /// Wrapper created by TupledFormatEightFactory, the last one-string-argument factory in this
    /// file.
    /// </summary>
    [global::System.Serializable()]
    internal class StringFuncHandle : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringFuncHandle(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.Inner = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        // Inner's result is returned directly, so any exception Inner throws reaches the caller
        // unchanged.
        return this.Inner.Invoke(a);
      }
    }

    /// <summary>
    /// Eighth factory. Like the others it keeps no state between calls, so one instance can serve
    /// any number of Invoke calls.
    /// </summary>
    [global::System.Serializable()]
    internal class TupledFormatEightFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>>, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TupledFormatEightFactory()
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
        global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> c = b;
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> d = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, c);
        return new ClosureFactories.StringFuncHandle(d);
      }
    }

    /// <summary>
    /// Integer counterpart of StringFuncCarrier: it forwards one int to Inner and returns the
    /// string. CurriedIntFormatFunc creates it for the second int of a two-int call.
    /// </summary>
    [global::System.Serializable()]
    internal class IntFormatFunc : global::Microsoft.FSharp.Core.FSharpFunc<int, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, string> Inner;
      /// <summary>
      /// As in StringFuncCarrier, the argument is named clo2, and EnsureInitialized runs before
      /// Inner is set.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal IntFormatFunc(global::Microsoft.FSharp.Core.FSharpFunc<int, string> clo2)
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.Inner = clo2;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(int a)
      {
        // The int is passed on with no range check, so negative numbers, zero and int.MinValue all
        // reach Inner as given.
        return this.Inner.Invoke(a);
      }
    }

    /// <summary>
    /// Curried two-int function wrapper. Each call supplies the first int and returns an
    /// IntFormatFunc that takes the second.
    /// </summary>
    [global::System.Serializable()]
    internal class CurriedIntFormatFunc : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>
    {
      /// <summary>
      /// Holds the full function from int to a function from int to string. Like the other inner
      /// fields, it is public and writable.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> InnerCurried;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CurriedIntFormatFunc(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> clo1)
      {
        global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.InnerCurried = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(int a)
      {
        // Trace for 3 then 4: InnerCurried.Invoke(3) yields a one-int function b, which is wrapped
        // below. A later call with 4 reaches b.Invoke(4) through IntFormatFunc.
        global::Microsoft.FSharp.Core.FSharpFunc<int, string> b = this.InnerCurried.Invoke(a);
        // A new IntFormatFunc is made per call, so partial applications with different first ints
        // stay independent of each other.
        return new ClosureFactories.IntFormatFunc(b);
      }
    }
  }
}

#pragma warning restore 1591
