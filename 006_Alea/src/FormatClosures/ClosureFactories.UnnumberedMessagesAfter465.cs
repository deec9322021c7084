#pragma warning disable 1591 

namespace FormatClosures
{
  internal static partial class ClosureFactories
  {
    /// <summary>
    /// Builds the function for a format that takes two ints and returns it wrapped in
    /// CurriedIntFormatFunc. The format's fifth type argument, Tuple&lt;int, int&gt;, records the
    /// argument types at compile time only. Serializable marks the closure for runtime
    /// serialization; the factory has no fields, so only the type itself is recorded.
    /// </summary>
    [global::System.Serializable()]
    internal class PrintfIntIntFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<int, int>>>, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>
    {
      /// <summary>
      /// NoInlining stops the JIT from inlining this constructor, so it keeps its own stack frame.
      /// Every constructor and Invoke in this file carries the same attribute. The constructor sets
      /// nothing, so one instance can serve any number of calls.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal PrintfIntIntFactory()
        { }
      /// <summary>
      /// The pair arrives as a single System.Tuple because an FSharpFunc has exactly one parameter,
      /// and an F# function with a tupled parameter list compiles to that shape. A null tupledArg
      /// throws NullReferenceException on the first Item access.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<int, int>>> tupledArg)
      {
        // This string is passed unchanged as the first argument of ApplyFormat. What it means is
        // decided there, not here.
        string item1 = tupledArg.Item1;
        Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<int, int>> item2 = tupledArg.Item2;
        // PrintfFormat with five type arguments derives from the four-argument PrintfFormat, so
        // this is an implicit reference upcast. The same object goes on to ApplyFormat, whose
        // parameter type has no tuple type argument.
        Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>, Microsoft.FSharp.Core.Unit, string, string> tupledArg2 = item2;
        // The type argument given to ApplyFormat is the format's first type parameter, here int ->
        // int -> string. That keeps the returned function's type tied to the format's argument
        // list.
        Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> func = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>(item1, tupledArg2);
        // Callers receive the CurriedIntFormatFunc built from func, not func itself. Its static
        // type is only the FSharpFunc base.
        return new ClosureFactories.CurriedIntFormatFunc(func);
      }
    }

    /// <summary>
    /// One-argument wrapper built by PrintfStringFactory3. It holds the string -&gt; string
    /// function from ApplyFormat and passes each call straight through.
    /// </summary>
    [global::System.Serializable()]
    internal class StringTransform5 : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      /// <summary>
      /// DebuggerBrowsable Never hides this field from debugger variable views, so the wrapper
      /// appears to have no contents there. The field is public and not readonly, so code with
      /// access to the instance can replace it after construction.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringTransform5(Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
        {
        // There is no null check. A null clo1 is stored as-is and fails only at the first Invoke,
        // with NullReferenceException.
        this.Inner = clo1;
        }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
        {
        // The argument goes through unchanged, and Inner's result or exception reaches the caller
        // directly. Each call reinvokes Inner, and nothing is cached between calls.
        return this.Inner.Invoke(a);
        }
    }

    /// <summary>
    /// Factory for a format with one string argument. A single Invoke on the returned
    /// StringTransform5 with that string yields the finished string.
    /// </summary>
    [global::System.Serializable()]
    internal class PrintfStringFactory3 : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal PrintfStringFactory3()
        { }
      /// <summary>
      /// Same steps as PrintfIntIntFactory.Invoke: split the tuple, upcast the format, call
      /// ApplyFormat, then wrap the result.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
      {
        string item1 = tupledArg.Item1;
        Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> item2 = tupledArg.Item2;
        // Implicit upcast to the four-argument PrintfFormat base; this drops the trailing
        // argument-type parameter, which here is just string.
        Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> tupledArg2 = item2;
        // ApplyFormat is instantiated at string -> string, the format's first type argument. A
        // format whose first type argument differs would not fit this factory's tuple type and
        // would not compile.
        Microsoft.FSharp.Core.FSharpFunc<string, string> func = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(item1, tupledArg2);
        // The wrapper takes ownership of func through its Inner field. Nothing else in this method
        // keeps a reference to it.
        return new ClosureFactories.StringTransform5(func);
      }
    }

    /// <summary>
    /// Second and last link of the chain built by PrintfStringPairFactory. CurriedStringFactory
    /// creates one of these for each first argument it receives, holding the function that still
    /// awaits the second string.
    /// </summary>
    [global::System.Serializable()]
    internal class StringTransformWrapper : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      /// <summary>
      /// Holds the partially applied function returned by CurriedStringFactory's Inner. It is
      /// hidden in debugger views.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringTransformWrapper(Microsoft.FSharp.Core.FSharpFunc<string, string> clo2)
        {
        this.Inner = clo2;
        }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
        {
        // Supplies the second string and returns the finished result of the two-argument format.
        return this.Inner.Invoke(a);
        }
    }

    /// <summary>
    /// First level of the two-string chain. For example, with f from PrintfStringPairFactory,
    /// f.Invoke("a") returns a StringTransformWrapper w, and w.Invoke("b") returns
    /// Inner.Invoke("a").Invoke("b"). Calling f.Invoke("a") twice runs Inner twice and yields two
    /// separate wrappers.
    /// </summary>
    [global::System.Serializable()]
    internal class CurriedStringFactory : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CurriedStringFactory(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo1)
        {
        this.Inner = clo1;
        }
      /// <summary>
      /// Each call makes exactly one Inner call and allocates one new wrapper. There is no
      /// memoisation keyed by the argument.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string a)
        {
        // This supplies only the first argument. Whether any formatting happens now or only at the
        // second call depends on the function that ApplyFormat returned.
        Microsoft.FSharp.Core.FSharpFunc<string, string> result = this.Inner.Invoke(a);
        // The partial function is rewrapped so that the caller's next Invoke also goes through a
        // class from this file.
        return new ClosureFactories.StringTransformWrapper(result);
        }
    }

    /// <summary>
    /// Factory for formats with two string arguments, whose types are recorded as Tuple&lt;string,
    /// string&gt;. It returns the CurriedStringFactory chain.
    /// </summary>
    [global::System.Serializable()]
    internal class PrintfStringPairFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal PrintfStringPairFactory()
        { }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>> tupledArg)
      {
        string item1 = tupledArg.Item1;
        Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>> item2 = tupledArg.Item2;
        // Same upcast as in the other factories; only the static type changes.
        Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string> tupledArg2 = item2;
        // The type argument string -> string -> string matches the format's first type parameter.
        // ApplyFormat therefore returns a function curried over both strings.
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> func = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>(item1, tupledArg2);
        // The outer wrapper receives the first string. The StringTransformWrapper it creates
        // receives the second.
        return new ClosureFactories.CurriedStringFactory(func);
      }
    }

    /// <summary>
    /// Innermost wrapper of the chain built by PrintfCurriedPairFactory2. It has the same type
    /// shape and forwarding behaviour as StringTransformWrapper.
    /// </summary>
    [global::System.Serializable()]
    internal class CurriedStringWrapper5 : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CurriedStringWrapper5(Microsoft.FSharp.Core.FSharpFunc<string, string> clo2)
        {
        this.Inner = clo2;
        }
      /// <summary>
      /// Applies the captured partial function to the second string and returns its result
      /// unchanged.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
        {
        return this.Inner.Invoke(a);
        }
    }

    /// <summary>
    /// First level of the PrintfCurriedPairFactory2 chain. Each Invoke applies Inner to the first
    /// string and wraps the partial result in a CurriedStringWrapper5.
    /// </summary>
    [global::System.Serializable()]
    internal class CurriedStringTransform2 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CurriedStringTransform2(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo1)
        {
        this.Inner = clo1;
        }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string a)
        {
        // A null Inner throws NullReferenceException here, before any wrapper is allocated.
        Microsoft.FSharp.Core.FSharpFunc<string, string> result = this.Inner.Invoke(a);
        // A new wrapper is created for every first argument, so partial applications made with
        // different strings stay independent.
        return new ClosureFactories.CurriedStringWrapper5(result);
        }
    }

    /// <summary>
    /// Has the same tuple signature and the same ApplyFormat call as PrintfStringPairFactory. It
    /// differs only in the wrapper classes it returns, so the two are interchangeable wherever only
    /// the FSharpFunc type is seen.
    /// </summary>
    [global::System.Serializable()]
    internal class PrintfCurriedPairFactory2 : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal PrintfCurriedPairFactory2()
        { }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>> tupledArg)
      {
        string item1 = tupledArg.Item1;
        Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>> item2 = tupledArg.Item2;
        Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string> tupledArg2 = item2;
        // ApplyFormat's type argument again mirrors the format's first type parameter, string ->
        // string -> string.
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> func = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>(item1, tupledArg2);
        // The caller gets the outer CurriedStringTransform2. Its Invoke produces the inner
        // CurriedStringWrapper5.
        return new ClosureFactories.CurriedStringTransform2(func);
      }
    }

    /// <summary>
    /// Innermost wrapper of the three-string chain from PrintfTripleFactory. It receives the third
    /// string and returns the finished result.
    /// </summary>
    [global::System.Serializable()]
    internal class StringMapper2 : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringMapper2(Microsoft.FSharp.Core.FSharpFunc<string, string> clo3)
        {
        this.Inner = clo3;
        }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
        {
        // Forwards the third string to the function left after two partial applications.
        return this.Inner.Invoke(a);
        }
    }

    /// <summary>
    /// Middle level of the three-string chain. It takes the second string and wraps the remaining
    /// string -&gt; string function in a StringMapper2.
    /// </summary>
    [global::System.Serializable()]
    internal class CurriedMapper : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CurriedMapper(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo2)
        {
        this.Inner = clo2;
        }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string a)
        {
        // Here Inner already has the first string applied. Invoking it with the second leaves one
        // argument still to supply.
        Microsoft.FSharp.Core.FSharpFunc<string, string> result = this.Inner.Invoke(a);
        return new ClosureFactories.StringMapper2(result);
        }
    }

    /// <summary>
    /// Outermost level of the PrintfTripleFactory chain. For example, t.Invoke("x") returns a
    /// CurriedMapper m, m.Invoke("y") returns a StringMapper2 s, and s.Invoke("z") returns
    /// Inner.Invoke("x").Invoke("y").Invoke("z"). That takes three Invoke calls and three wrapper
    /// allocations per full application.
    /// </summary>
    [global::System.Serializable()]
    internal class TripleCurriedFactory : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TripleCurriedFactory(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo1)
        {
        this.Inner = clo1;
        }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string a)
        {
        // Supplies the first of three strings. The result is still curried over the remaining two.
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> result = this.Inner.Invoke(a);
        // The partial function is wrapped so that the second Invoke also goes through
        // CurriedMapper.
        return new ClosureFactories.CurriedMapper(result);
        }
    }

    /// <summary>
    /// Factory for formats with three string arguments, recorded as Tuple&lt;string, string,
    /// string&gt;. It returns the TripleCurriedFactory chain.
    /// </summary>
    [global::System.Serializable()]
    internal class PrintfTripleFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal PrintfTripleFactory()
        { }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>>> tupledArg)
      {
        string item1 = tupledArg.Item1;
        Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>> item2 = tupledArg.Item2;
        // Implicit upcast to the four-argument base type, as in the other factories.
        Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string> tupledArg2 = item2;
        // ApplyFormat is instantiated at string -> string -> string -> string. Because the type
        // comes from the format's own first parameter, the returned function's arity matches the
        // format.
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> func = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>(item1, tupledArg2);
        // The caller receives the outer wrapper. The two inner levels are created lazily, one per
        // Invoke.
        return new ClosureFactories.TripleCurriedFactory(func);
      }
    }

    /// <summary>
    /// Innermost wrapper of the chain built by PrintfTripleTupleFactory. It has the same shape as
    /// StringMapper2.
    /// </summary>
    [global::System.Serializable()]
    internal class StringMapperWrapper : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringMapperWrapper(Microsoft.FSharp.Core.FSharpFunc<string, string> clo3)
        {
        this.Inner = clo3;
        }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
        {
        // Returns whatever the fully applied function produces for the third string.
        return this.Inner.Invoke(a);
        }
    }

    /// <summary>
    /// Middle level of the PrintfTripleTupleFactory chain. It applies Inner to the second string
    /// and wraps what remains in a StringMapperWrapper.
    /// </summary>
    [global::System.Serializable()]
    internal class CurriedMapperWrapper : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CurriedMapperWrapper(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo2)
        {
        this.Inner = clo2;
        }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string a)
        {
        // After this call, only the third string is still missing from the application.
        Microsoft.FSharp.Core.FSharpFunc<string, string> result = this.Inner.Invoke(a);
        return new ClosureFactories.StringMapperWrapper(result);
        }
    }

    /// <summary>
    /// Outermost level of the PrintfTripleTupleFactory chain. It behaves like TripleCurriedFactory
    /// but hands off to CurriedMapperWrapper.
    /// </summary>
    [global::System.Serializable()]
    internal class TripleCurriedWrapper2 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> Inner;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal TripleCurriedWrapper2(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo1)
        {
        this.Inner = clo1;
        }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string a)
        {
        // Applies the first string. Each call yields a fresh CurriedMapperWrapper that holds its
        // own partial function.
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> result = this.Inner.Invoke(a);
        return new ClosureFactories.CurriedMapperWrapper(result);
        }
    }

    /// <summary>
    /// Has the same signature and ApplyFormat call as PrintfTripleFactory. Only the wrapper classes
    /// in the returned chain differ.
    /// </summary>
    [global::System.Serializable()]
    internal class PrintfTripleTupleFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal PrintfTripleTupleFactory()
        { }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>>> tupledArg)
      {
        string item1 = tupledArg.Item1;
        Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>> item2 = tupledArg.Item2;
        Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string> tupledArg2 = item2;
        // The function type passed to ApplyFormat is the format's first type parameter, curried
        // over three strings.
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> func = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>(item1, tupledArg2);
        // The result is wrapped in TripleCurriedWrapper2, whose Invoke supplies the first of the
        // three strings.
        return new ClosureFactories.TripleCurriedWrapper2(func);
      }
    }

    [global::System.Serializable()]
    internal partial class FormatFuncWrapper1 : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      /// <summary>
      /// Function forwarded to by FormatFuncWrapper1, a partial class with the same one-argument
      /// forwarding shape as the other string -&gt; string wrappers here. It is hidden from
      /// debugger views.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal FormatFuncWrapper1(Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
      {
          // Stores clo1 without a null check. A null value surfaces only when Invoke runs.
          Inner = clo1;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
          // Passes the string through and returns Inner's result, so any exception Inner throws
          // reaches the caller unchanged.
          return Inner.Invoke(a);
      }
    }
  }
}

#pragma warning restore 1591 
