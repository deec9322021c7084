/*
 * Builds numbered text messages: each method returns a fixed integer paired with a string made by
 * F# printf-style formatting, except BuildPlainText, which returns the string alone. Every method
 * fetches a format text and a companion string by integer key from
 * Resources2.StringTable.GetString2 on each call, so nothing is cached and every call repeats the
 * lookups and allocations. Methods that take arguments put the companion string and a PrintfFormat
 * into a tuple, then pass that tuple and the caller's strings, in order, to a
 * FormatClosures.ClosureFactories closure through FSharpFunc.InvokeFast. Methods without arguments
 * pass both strings to ApplyFormat instead. The methods share no state and can be called in any
 * order.
 */
using Microsoft.FSharp.Core;

namespace Messages 
{
    
    internal partial class MessageCatalog
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so it stays a
        /// separate call. InvokeFast&lt;string,string&gt; treats the closure as a curried function
        /// of three steps. It applies the closure to the tuple of companion string and format, then
        /// to a, then to b, and returns the last string. FSharp.Core uses a direct path when the
        /// closure supports multi-argument calls and otherwise applies one argument at a time. The
        /// printer type string -&gt; string -&gt; string and the tuple type (string, string) mean
        /// the text under key 106624 is meant to take two strings. The result is (357, text).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreatePairMessage357(string a, string b) => 
new System.Tuple<int, string>(357, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>>>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.PrintfPairToCurriedTwoResult(), new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>>>(Resources2.StringTable.GetString2 ( 106576 ), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>> ( Resources2.StringTable.GetString2 ( 106624 ) ) ), a, b ) );
        /// <summary>
        /// This is the same pattern with one argument. The printer type is string -&gt; string, so
        /// InvokeFast&lt;string&gt; applies the closure to the tuple and then to a. These type
        /// arguments are only a compile-time contract. Nothing here checks that the text under key
        /// 106710 fits one string argument. The result is (358, text).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreateSingleMessage358(string a) => 
new System.Tuple<int, string>(358, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfPairToStringFunc(), new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>(Resources2.StringTable.GetString2 ( 106654 ), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string> ( Resources2.StringTable.GetString2 ( 106710 ) ) ), a ) );
        /// <summary>
        /// This has the same shape as message 358, with a different closure class,
        /// PrintfPairToStringRelay. What the final text looks like depends on that class and on
        /// keys 106730 and 106784. Swapping in another closure type with the same signature would
        /// still compile but could change the output.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreateSingleMessage359(string a) => 
new System.Tuple<int, string>(359, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfPairToStringRelay(), new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>(Resources2.StringTable.GetString2 ( 106730 ), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string> ( Resources2.StringTable.GetString2 ( 106784 ) ) ), a ) );
        /// <summary>
        /// This is a one-argument message built by the PrintfPairToStringWrapper closure from keys
        /// 106804 and 106848, and it returns (360, text).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreateSingleMessage360(string a) => 
new System.Tuple<int, string>(360, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfPairToStringWrapper(), new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>(Resources2.StringTable.GetString2 ( 106804 ), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string> ( Resources2.StringTable.GetString2 ( 106848 ) ) ), a ) );
        /// <summary>
        /// This is the three-argument form. The printer type is string -&gt; string -&gt; string
        /// -&gt; string and the tuple type is (string, string, string).
        /// InvokeFast&lt;string,string,string&gt; applies the closure to the tuple, then to a, b
        /// and c in that order, so reordering the arguments changes which value fills which
        /// position. The result is (361, text).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreateTripleMessage361(string a, string b, string c) => 
new System.Tuple<int, string>(361, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string,string>>>,string>.InvokeFast<string,string,string>(new FormatClosures.ClosureFactories.PrintfTripleToCurried(), new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string,string>>>(Resources2.StringTable.GetString2 ( 106868 ), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string,string>> ( Resources2.StringTable.GetString2 ( 106950 ) ) ), a, b, c ) );
        /// <summary>
        /// This message takes no arguments. The PrintfFormat printer type is plain string and its
        /// tuple type is Unit, so the format text from key 106990 is meant to need no values. The
        /// format is built from the second key (106990) while the companion string comes from the
        /// first (107000). Both go to ApplyFormat&lt;string&gt;, whose type argument matches the
        /// printer type. The result is (362, text).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreatePlainMessage362() => 
new System.Tuple<int, string>(362, ApplyFormat<string>(Resources2.StringTable.GetString2 ( 107000 ), new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2 ( 106990 ) ) ) );
        /// <summary>
        /// This is a one-argument message that uses the PrintfPairToBoxedString closure with keys
        /// 107052 and 107120. The argument a reaches the closure only after the tuple has been
        /// applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreateSingleMessage363(string a) => 
new System.Tuple<int, string>(363, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfPairToBoxedString(), new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>(Resources2.StringTable.GetString2 ( 107052 ), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string> ( Resources2.StringTable.GetString2 ( 107120 ) ) ), a ) );
        /// <summary>
        /// This takes no arguments and runs through ApplyFormat like message 362. The format comes
        /// from key 107140 and the companion string from key 107150.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreatePlainMessage364() => 
new System.Tuple<int, string>(364, ApplyFormat<string>(Resources2.StringTable.GetString2 ( 107150 ), new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2 ( 107140 ) ) ) );
        /// <summary>
        /// This is a one-argument message built by PrintfPairToCellString from keys 107246 and
        /// 107304, and it is tagged 365.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreateSingleMessage365(string a) => 
new System.Tuple<int, string>(365, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfPairToCellString(), new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>(Resources2.StringTable.GetString2 ( 107246 ), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string> ( Resources2.StringTable.GetString2 ( 107304 ) ) ), a ) );
        /// <summary>
        /// This one-argument message uses the PrintfStringPartial closure, with the companion
        /// string from key 107324 and the format from key 107410.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreateSingleMessage366(string a) => 
new System.Tuple<int, string>(366, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfStringPartial(), new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>(Resources2.StringTable.GetString2 ( 107324 ), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string> ( Resources2.StringTable.GetString2 ( 107410 ) ) ), a ) );
        /// <summary>
        /// This is a two-argument message built by PrintfCurriedFactory2. Its types match message
        /// 357, so a and b are applied after the tuple in that order. The result is (367, text).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreatePairMessage367(string a, string b) => 
new System.Tuple<int, string>(367, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>>>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.PrintfCurriedFactory2(), new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>>>(Resources2.StringTable.GetString2 ( 107430 ), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>> ( Resources2.StringTable.GetString2 ( 107528 ) ) ), a, b ) );
        /// <summary>
        /// This is a two-argument message built by CurriedPrintfFactory3 from keys 107558 and
        /// 107666. The only difference from messages 357 and 367 is the closure class and the keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreatePairMessage368(string a, string b) => 
new System.Tuple<int, string>(368, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>>>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.CurriedPrintfFactory3(), new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>>>(Resources2.StringTable.GetString2 ( 107558 ), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>> ( Resources2.StringTable.GetString2 ( 107666 ) ) ), a, b ) );
        /// <summary>
        /// This is a two-argument message built by CurriedPrintfPipeline from keys 107696 and
        /// 107808, and it returns (369, text).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreatePairMessage369(string a, string b) => 
new System.Tuple<int, string>(369, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>>>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.CurriedPrintfPipeline(), new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>>>(Resources2.StringTable.GetString2 ( 107696 ), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>> ( Resources2.StringTable.GetString2 ( 107808 ) ) ), a, b ) );
        /// <summary>
        /// This is a three-argument message built by TripleCurriedPrintfFactory. It follows the
        /// same four-step application as message 361: first the tuple, then a, b and c. The format
        /// comes from key 107896 and the companion string from key 107838.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreateTripleMessage370(string a, string b, string c) => 
new System.Tuple<int, string>(370, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string,string>>>,string>.InvokeFast<string,string,string>(new FormatClosures.ClosureFactories.TripleCurriedPrintfFactory(), new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string,string>>>(Resources2.StringTable.GetString2 ( 107838 ), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string,string>> ( Resources2.StringTable.GetString2 ( 107896 ) ) ), a, b, c ) );
        /// <summary>
        /// This takes no arguments and runs through ApplyFormat. The format comes from key 107936
        /// and the companion string from key 107946. The result is tagged 371.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreatePlainMessage371() => 
new System.Tuple<int, string>(371, ApplyFormat<string>(Resources2.StringTable.GetString2 ( 107946 ), new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2 ( 107936 ) ) ) );
        /// <summary>
        /// This takes no arguments and runs through ApplyFormat. The format comes from key 107996
        /// and the companion string from key 108006. The result is tagged 372.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreatePlainMessage372() => 
new System.Tuple<int, string>(372, ApplyFormat<string>(Resources2.StringTable.GetString2 ( 108006 ), new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2 ( 107996 ) ) ) );
        /// <summary>
        /// This builds text the same way as the no-argument messages but returns only the string,
        /// without an integer tag. A caller that needs a numbered pair must build the tuple itself.
        /// The format comes from key 108064 and the companion string from key 108074.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildPlainText() => ApplyFormat<string>(Resources2.StringTable.GetString2 ( 108074 ), new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2 ( 108064 ) ) );
        /// <summary>
        /// This takes no arguments and runs through ApplyFormat. The format comes from key 108134
        /// and the companion string from key 108144. The result is tagged 374.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreatePlainMessage374() => 
new System.Tuple<int, string>(374, ApplyFormat<string>(Resources2.StringTable.GetString2 ( 108144 ), new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2 ( 108134 ) ) ) );
        /// <summary>
        /// This takes no arguments and runs through ApplyFormat. The format comes from key 108216
        /// and the companion string from key 108226. The result is tagged 376.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreatePlainMessage376() => 
new System.Tuple<int, string>(376, ApplyFormat<string>(Resources2.StringTable.GetString2 ( 108226 ), new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2 ( 108216 ) ) ) );
        /// <summary>
        /// This takes no arguments and runs through ApplyFormat. The format comes from key 108274
        /// and the companion string from key 108284. The result is tagged 377.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Tuple<int, string> CreatePlainMessage377() => 
new System.Tuple<int, string>(377, ApplyFormat<string>(Resources2.StringTable.GetString2 ( 108284 ), new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2 ( 108274 ) ) ) );
       
    }
    
}
