/*
 * Builds numbered diagnostic messages. Each method pairs a fixed integer code with text made by
 * formatting its string arguments. Every method reads two entries from Resources2.StringTable by
 * integer key and wraps the second in an F# PrintfFormat whose printer type matches the method's
 * argument count. It then hands the (first string, format) pair and the arguments to a fresh
 * ClosureFactories object through FSharpFunc.InvokeFast. The methods share no state and need no
 * call order, and callers get back a Tuple whose Item1 is the code and Item2 the produced string.
 */
using System;
using Microsoft.FSharp.Core;
using FormatClosures;


namespace Messages
{
    internal partial class MessageCatalog
    {
        /// <summary>
        /// Returns code 304 with one formatted argument. NoInlining stops the JIT from folding this
        /// method into its callers, and every method in this class carries the same attribute.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic304(string arg)
        {
            // InvokeFast treats the adapter as a curried function and applies it first to the
            // (string, format) tuple, then to arg. The string it returns becomes Item2. The
            // printer type FSharpFunc<string, string> types the format as taking exactly one
            // string.
            return new Tuple<int, string>(304, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new ClosureFactories.PrintfSingleAdapter(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(100358), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(100468))), arg));
        }

        /// <summary>
        /// Code 305 has the same one-argument shape as 304 but uses a different adapter class and
        /// different table keys.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic305(string arg)
        {
            // Item1 is the literal 305, so the code never depends on arg or on what the string
            // table returns. Only Item2 varies.
            return new Tuple<int, string>(305, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new ClosureFactories.PrintfFormatStringAdapter(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(100488), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(100628))), arg));
        }

        /// <summary>
        /// Code 306, built from a PrintfWrappedAdapter and its own pair of table keys.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic306(string arg)
        {
            // A new adapter, tuple and PrintfFormat are allocated on every call. Nothing is cached
            // between calls.
            return new Tuple<int, string>(306, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new ClosureFactories.PrintfWrappedAdapter(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(100648), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(100748))), arg));
        }

        /// <summary>
        /// Code 307 follows the one-argument pattern through a PrintfForwardingAdapter.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic307(string arg)
        {
            // The first table key (100768) is read for the tuple's plain string and the second
            // (100882) for the format text. Swapping them would change which entry is parsed as a
            // format.
            return new Tuple<int, string>(307, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new ClosureFactories.PrintfForwardingAdapter(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(100768), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(100882))), arg));
        }

        /// <summary>
        /// Code 308 follows the one-argument pattern through SprintfClosureFactoryA.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic308(string arg)
        {
            // arg is passed through unchanged as the second curried argument, after the tuple.
            return new Tuple<int, string>(308, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new ClosureFactories.SprintfClosureFactoryA(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(100902), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(100994))), arg));
        }

        /// <summary>
        /// Code 309 follows the one-argument pattern through SprintfClosureFactoryB.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic309(string arg)
        {
            // Only the adapter class and the two keys separate this from the other single-string
            // builders.
            return new Tuple<int, string>(309, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new ClosureFactories.SprintfClosureFactoryB(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(101014), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(101132))), arg));
        }

        /// <summary>
        /// Code 311 takes two arguments. For example, CreateDiagnostic311("x", "y") applies the
        /// adapter to the tuple, then "x", then "y", and returns (311, resulting text).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic311(string arg1, string arg2)
        {
            // The explicit type arguments <string, string> select the InvokeFast overload that
            // applies four curried steps: tuple, arg1, arg2, and then the result. The printer type
            // FSharpFunc<string, FSharpFunc<string, string>> and the tuple type Tuple<string,
            // string> both declare two string inputs. arg1 is always applied before arg2.
            return new Tuple<int, string>(311, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.CurriedFormatFactoryA(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(101152), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(101258))), arg1, arg2));
        }

        /// <summary>
        /// Code 312 goes back to one argument and uses SprintfClosureFactoryC.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic312(string arg)
        {
            // Uses the one-argument PrintfFormat type, so the format is typed for a single string.
            return new Tuple<int, string>(312, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new ClosureFactories.SprintfClosureFactoryC(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(101288), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(101396))), arg));
        }

        /// <summary>
        /// Code 313 takes two arguments through CurriedFormatFactoryB, in the same order as 311.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic313(string arg1, string arg2)
        {
            // Swapping arg1 and arg2 at the call site swaps the order in which the adapter
            // receives them. Nothing here reorders them.
            return new Tuple<int, string>(313, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.CurriedFormatFactoryB(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(101416), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(101548))), arg1, arg2));
        }

        /// <summary>
        /// Code 314 has the two-argument shape and uses CurriedFormatFactoryC.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic314(string arg1, string arg2)
        {
            // The format's type parameters must match the adapter's expected input type for this
            // call to compile. Changing the argument count means changing both the PrintfFormat
            // type and the InvokeFast type arguments.
            return new Tuple<int, string>(314, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.CurriedFormatFactoryC(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(101578), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(101698))), arg1, arg2));
        }

        /// <summary>
        /// Code 315 has the two-argument shape and uses CurriedFormatFactoryD.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic315(string arg1, string arg2)
        {
            // Keys 101728 and 101858 supply the plain string and the format text respectively.
            return new Tuple<int, string>(315, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.CurriedFormatFactoryD(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(101728), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(101858))), arg1, arg2));
        }

        /// <summary>
        /// Code 316 has the two-argument shape and uses PrintfTwoArgInvoker.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic316(string arg1, string arg2)
        {
            // Same application order as the other two-argument builders: tuple, arg1, arg2.
            return new Tuple<int, string>(316, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.PrintfTwoArgInvoker(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(101888), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(102016))), arg1, arg2));
        }

        /// <summary>
        /// Code 317 takes three arguments. For example, ("a", "b", "c") is applied after the tuple
        /// in that order, giving (317, resulting text).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic317(string arg1, string arg2, string arg3)
        {
            // With three type arguments, InvokeFast applies five curried steps: the tuple, arg1,
            // arg2, arg3, and the final string. The printer type nests three FSharpFunc<string,
            // ...> levels and the tuple type is Tuple<string, string, string>, so the format is
            // typed for three strings.
            return new Tuple<int, string>(317, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new ClosureFactories.PrintfThreeArgInvoker(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(Resources2.StringTable.GetString2(102046), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(102168))), arg1, arg2, arg3));
        }

        /// <summary>
        /// Code 318 has the three-argument shape and uses PrintfThreeArgCurriedInvoker.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic318(string arg1, string arg2, string arg3)
        {
            // Argument order is fixed as arg1, arg2, arg3. The keys 102208 and 102322 supply the
            // plain string and the format.
            return new Tuple<int, string>(318, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new ClosureFactories.PrintfThreeArgCurriedInvoker(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(Resources2.StringTable.GetString2(102208), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(102322))), arg1, arg2, arg3));
        }

        /// <summary>
        /// Code 319 goes back to one argument and uses PrintfOneArgInvoker.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic319(string arg)
        {
            // Single-string format type and a two-step curried application: tuple, then arg.
            return new Tuple<int, string>(319, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new ClosureFactories.PrintfOneArgInvoker(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(102362), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(102484))), arg));
        }

        /// <summary>
        /// Code 320, the last builder here, uses PrintfOneArgAdapter with the one-argument pattern.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateDiagnostic320(string arg)
        {
            // Like every method in this class, it returns a new Tuple of the literal code and the
            // string produced by the adapter.
            return new Tuple<int, string>(320, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new ClosureFactories.PrintfOneArgAdapter(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(102504), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(102616))), arg));
        }
    }

}
