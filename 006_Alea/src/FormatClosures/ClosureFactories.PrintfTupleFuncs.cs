/*
 * Turns a (string, format) pair into a curried F# function of three strings, then applies those
 * strings one Invoke call at a time. Each PrintfTupleFunc class passes both tuple items to
 * MessageCatalog.ApplyFormat and wraps the curried result in an outer wrapper. That wrapper's
 * Invoke applies the first string and hands the partial result to a pair wrapper; the pair wrapper
 * applies the second string and hands off to a string-to-string wrapper, which applies the third
 * and returns the text. PrintfTupleFuncOne wraps its result in PrintfTupleFuncRoot, while the Two,
 * Three and Four factories feed the 2, Two and Three wrapper chains. Each wrapper's only state is
 * the closure given to its constructor, and every constructor calls
 * RuntimeInitializer.EnsureInitialized first.
 */
namespace FormatClosures {
  internal static partial class ClosureFactories {
    /// <summary>
    /// Function from a (string, PrintfFormat) tuple to a curried function of three strings. The
    /// format's type arguments fix its shape: a printer of string -&gt; string -&gt; string -&gt;
    /// string, a unit state, string residue and result, and a three-string tuple. So a format such
    /// as "%s: %s (%s)" fits, while one with a %d hole or only two holes does not type-check here.
    /// </summary>
    [global::System.Serializable]internal class PrintfTupleFuncOne : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string,string>>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> {
      /// <summary>
      /// Stores no fields, so Invoke depends only on its argument. NoInlining stops the JIT from
      /// folding this constructor into callers, so it keeps its own frame in stack traces.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal PrintfTupleFuncOne(){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();}
      /// <summary>
      /// tupledArg must not be null, because reading Item1 on a null tuple throws
      /// NullReferenceException before ApplyFormat is reached.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string,string>>> tupledArg) {
     // The type argument given to ApplyFormat is exactly the format's printer type, so its result
     // can be applied to three strings. Any exception from ApplyFormat propagates out of Invoke,
     // and no wrapper is built in that case.
     return new global::FormatClosures.ClosureFactories.PrintfTupleFuncRoot(global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>>(tupledArg.Item1,tupledArg.Item2));
  }}
    /// <summary>
    /// Last link of its chain: it holds a closure that is still waiting for one string, and it
    /// turns that string into the final result.
    /// </summary>
    [global::System.Serializable]internal class StringToStringWrapper : global::Microsoft.FSharp.Core.FSharpFunc<string,string> {
      /// <summary>
      /// Public and hidden from debugger variable views; only the constructor sets it in this code.
      /// Under [Serializable] it is serialized with the wrapper, so serialization succeeds only if
      /// the held closure is itself serializable.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,string> innerFunc;
      /// <summary>
      /// Stores clo3 without a null check; a null here surfaces later as a NullReferenceException
      /// when Invoke runs.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal StringToStringWrapper(Microsoft.FSharp.Core.FSharpFunc<string,string> clo3){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();this.innerFunc=clo3;}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override string Invoke(string a) {
    // Completes the application. If the outer closure g came from ApplyFormat and was fed "x" and
    // then "y", this call with "z" returns g("x")("y")("z").
    return this.innerFunc.Invoke(a);
  }}
    /// <summary>
    /// Middle link: it wraps a closure that still needs two strings and applies them one at a time.
    /// </summary>
    [global::System.Serializable]internal class CurriedPairWrapper2 : global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> innerFunc;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal CurriedPairWrapper2(Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>> clo2){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();this.innerFunc=clo2;}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(string a) {
    // Applies only the second string. Depending on the closure, formatting work may already happen
    // here or be deferred until the last string arrives.
    var clo3 = this.innerFunc.Invoke(a);
    // A new wrapper is made per call, so one pair wrapper applied to "y" and then to "w" yields
    // two independent last-link wrappers that do not share state.
    return new global::FormatClosures.ClosureFactories.StringToStringWrapper(clo3);
  }}
    /// <summary>
    /// Outer link of the chain built by PrintfTupleFuncTwo. Because it derives directly from
    /// FSharpFunc and not from an optimized multi-argument closure type, an F# call such as f "x"
    /// "y" "z" goes through three separate Invoke calls and creates two wrappers along the way.
    /// </summary>
    [global::System.Serializable]internal class CurriedTripleWrapper2 : global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> innerFunc;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal CurriedTripleWrapper2(Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>> clo1){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();this.innerFunc=clo1;}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> Invoke(string a) {
    // Applies the first string to the curried function returned by ApplyFormat.
    var clo2 = this.innerFunc.Invoke(a);
    // Passes the two-argument remainder to CurriedPairWrapper2, which in turn builds
    // StringToStringWrapper, so this chain ends in that type.
    return new global::FormatClosures.ClosureFactories.CurriedPairWrapper2(clo2);
  }}
    /// <summary>
    /// Same input and output types as PrintfTupleFuncOne, but it wraps the curried result in
    /// CurriedTripleWrapper2 rather than PrintfTupleFuncRoot.
    /// </summary>
    [global::System.Serializable]internal class PrintfTupleFuncTwo : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string,string>>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal PrintfTupleFuncTwo(){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string,string>>> tupledArg) {
     // Trace: for the tuple (s, fmt), g = ApplyFormat(s, fmt) is wrapped in CurriedTripleWrapper2.
     // Invoke("x") then gives CurriedPairWrapper2 over g("x"), and Invoke("y") gives
     // StringToStringWrapper over g("x")("y").
     return new global::FormatClosures.ClosureFactories.CurriedTripleWrapper2(global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>>(tupledArg.Item1,tupledArg.Item2));
  }}
    /// <summary>
    /// Last link of the chain that starts with CurriedTripleWrapperTwo; its behaviour matches
    /// StringToStringWrapper.
    /// </summary>
    [global::System.Serializable]internal class StringToStringWrapperTwo : global::Microsoft.FSharp.Core.FSharpFunc<string,string> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,string> innerFunc;
      /// <summary>
      /// Keeps the one-argument closure produced by CurriedPairWrapperTwo and, like every
      /// constructor here, calls EnsureInitialized before storing it.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal StringToStringWrapperTwo(Microsoft.FSharp.Core.FSharpFunc<string,string> clo3){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();this.innerFunc=clo3;}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override string Invoke(string a) {
    // Returns the fully formatted string produced after the third string is applied.
    return this.innerFunc.Invoke(a);
  }}
    /// <summary>
    /// Middle link of the chain that PrintfTupleFuncThree reaches through CurriedTripleWrapperTwo.
    /// </summary>
    [global::System.Serializable]internal class CurriedPairWrapperTwo : global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> innerFunc;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal CurriedPairWrapperTwo(Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>> clo2){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();this.innerFunc=clo2;}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(string a) {
    // Second application; the result still needs one more string.
    var clo3 = this.innerFunc.Invoke(a);
    // Hands off to StringToStringWrapperTwo, keeping this chain inside its own family of types.
    return new global::FormatClosures.ClosureFactories.StringToStringWrapperTwo(clo3);
  }}
    /// <summary>
    /// Outer link created by PrintfTupleFuncThree; each Invoke returns a new CurriedPairWrapperTwo
    /// and leaves innerFunc unchanged.
    /// </summary>
    [global::System.Serializable]internal class CurriedTripleWrapperTwo : global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> innerFunc;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal CurriedTripleWrapperTwo(Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>> clo1){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();this.innerFunc=clo1;}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> Invoke(string a) {
    // Applies the first string. The stored closure can be applied again with a different string,
    // which yields a separate partial function.
    var clo2 = this.innerFunc.Invoke(a);
    return new global::FormatClosures.ClosureFactories.CurriedPairWrapperTwo(clo2);
  }}
    /// <summary>
    /// Same tuple-to-curried-function shape as the other factories; here the result is wrapped in
    /// CurriedTripleWrapperTwo.
    /// </summary>
    [global::System.Serializable]internal class PrintfTupleFuncThree : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string,string>>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal PrintfTupleFuncThree(){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string,string>>> tupledArg) {
     // Item1 and Item2 go to ApplyFormat in that order, and whatever it returns is wrapped without
     // inspection, including null, which then fails on the first Invoke.
     return new global::FormatClosures.ClosureFactories.CurriedTripleWrapperTwo(global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>>(tupledArg.Item1,tupledArg.Item2));
  }}
    /// <summary>
    /// Last link of the chain that starts at CurriedTripleWrapperThree; it applies the third string
    /// and returns the result.
    /// </summary>
    [global::System.Serializable]internal class StringToStringWrapperThree : global::Microsoft.FSharp.Core.FSharpFunc<string,string> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,string> innerFunc;
      /// <summary>
      /// Takes the closure built by CurriedPairWrapperThree.Invoke; the argument named clo3 is that
      /// closure.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal StringToStringWrapperThree(Microsoft.FSharp.Core.FSharpFunc<string,string> clo3){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();this.innerFunc=clo3;}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override string Invoke(string a) {
    // Passes the third string to the stored closure and returns its string unchanged.
    return this.innerFunc.Invoke(a);
  }}
    /// <summary>
    /// Middle link reached from CurriedTripleWrapperThree, and through it from PrintfTupleFuncFour.
    /// </summary>
    [global::System.Serializable]internal class CurriedPairWrapperThree : global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> innerFunc;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal CurriedPairWrapperThree(Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>> clo2){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();this.innerFunc=clo2;}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(string a) {
    // Second application: with outer closure g and first string "x", this computes g("x")("y") for
    // the argument "y".
    var clo3 = this.innerFunc.Invoke(a);
    // Wraps the remainder in StringToStringWrapperThree, so the chain ends in the Three family.
    return new global::FormatClosures.ClosureFactories.StringToStringWrapperThree(clo3);
  }}
    /// <summary>
    /// Outer link created by PrintfTupleFuncFour, which pairs with the Three-suffixed wrappers and
    /// not with CurriedTripleWrapperFour.
    /// </summary>
    [global::System.Serializable]internal class CurriedTripleWrapperThree : global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> innerFunc;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal CurriedTripleWrapperThree(Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>> clo1){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();this.innerFunc=clo1;}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> Invoke(string a) {
    // Applies the first string to the curried function from ApplyFormat.
    var clo2 = this.innerFunc.Invoke(a);
    // Returns a fresh CurriedPairWrapperThree around the two-argument remainder.
    return new global::FormatClosures.ClosureFactories.CurriedPairWrapperThree(clo2);
  }}
    /// <summary>
    /// Fourth factory with the same tuple input as the others; its result enters the Three-suffixed
    /// wrapper chain.
    /// </summary>
    [global::System.Serializable]internal class PrintfTupleFuncFour : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string,string>>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal PrintfTupleFuncFour(){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string,string>>> tupledArg) {
     // The ApplyFormat result is wrapped in CurriedTripleWrapperThree, so the next three Invoke
     // calls run through CurriedTripleWrapperThree, CurriedPairWrapperThree and
     // StringToStringWrapperThree in turn.
     return new global::FormatClosures.ClosureFactories.CurriedTripleWrapperThree(global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>>(tupledArg.Item1,tupledArg.Item2));
  }}
    /// <summary>
    /// Last link of the Four-suffixed chain, built only by CurriedPairWrapperFour.Invoke in this
    /// code.
    /// </summary>
    [global::System.Serializable]internal class StringToStringWrapperFour : global::Microsoft.FSharp.Core.FSharpFunc<string,string> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,string> innerFunc;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal StringToStringWrapperFour(Microsoft.FSharp.Core.FSharpFunc<string,string> clo3){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();this.innerFunc=clo3;}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override string Invoke(string a) {
    // Applies the final string and returns the formatted text.
    return this.innerFunc.Invoke(a);
  }}
    /// <summary>
    /// Middle link of the Four-suffixed chain; it applies one string and wraps the rest.
    /// </summary>
    [global::System.Serializable]internal class CurriedPairWrapperFour : global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> innerFunc;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal CurriedPairWrapperFour(Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>> clo2){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();this.innerFunc=clo2;}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(string a) {
    // Second application; the returned closure still needs one string.
    var clo3 = this.innerFunc.Invoke(a);
    // Builds StringToStringWrapperFour around the one-argument remainder.
    return new global::FormatClosures.ClosureFactories.StringToStringWrapperFour(clo3);
  }}
    /// <summary>
    /// Outer link of the Four-suffixed chain. It behaves like the other triple wrappers: it holds a
    /// three-string curried function and peels off one argument per call.
    /// </summary>
    [global::System.Serializable]internal class CurriedTripleWrapperFour : global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> innerFunc;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal CurriedTripleWrapperFour(Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>> clo1){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();this.innerFunc=clo1;}
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> Invoke(string a) {
    // Applies the first string; whatever the inner closure throws propagates, and no pair wrapper
    // is created.
    var clo2 = this.innerFunc.Invoke(a);
    return new global::FormatClosures.ClosureFactories.CurriedPairWrapperFour(clo2);
  }}
    [global::System.Serializable]internal partial class FormatTernaryFunction : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string,string>>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> {
      /// <summary>
      /// Has the same FSharpFunc signature as the PrintfTupleFunc classes, taking a (string,
      /// format) tuple and yielding a curried three-string function. Its constructor stores no
      /// state and only calls EnsureInitialized.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal FormatTernaryFunction(){global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();}
    }}
}
