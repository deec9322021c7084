/*
 * Orders QuotationSourceLocation and LinkOptions values field by field, pulls string and int
 * literals out of F# quotation Value nodes, and defines many small FSharpFunc closure classes.
 * Each comparer checks its fields in a fixed order. It stops at the first stage whose result falls
 * outside a band bounded by two values read from EmbeddedData. SourceLocationPatternExtractor uses
 * StringValuePattern and IntValuePattern to turn a tagged, nested tuple quotation into a
 * QuotationSourceLocation. The closures are curried adapters: identity continuations, wrappers
 * that take one argument and return the next smaller wrapper, closures that throw their message,
 * and dictionary helpers that test, copy or print entries.
 */
#pragma warning disable 1591
namespace Licensing {
    /// <summary>
    /// Holds only static members and nested closure types. Each nested wrapper builds its sibling
    /// through the SourceComparers.Name path, so renaming a nested type also means updating the
    /// wrapper one level up that constructs it.
    /// </summary>
    internal static class SourceComparers {
        /// <summary>
        /// Orders two locations by startLine, then startColumn, then finishLine, then finishColumn.
        /// No other member of either location is read, so two spans with identical coordinates get
        /// the final stage's outcome whatever else they hold.
        /// </summary>
        internal static int CompareSourceLocations(Alea.QuotationSourceLocation left, Alea.QuotationSourceLocation right, Microsoft.FSharp.Core.Unit unit) {
            int result;
            System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
            int x = left.startLine;
            int y = right.startLine;
            int order1;
            // Three-way step for the first key. The less-than case takes a value read from
            // EmbeddedData at a fixed offset, greater-than yields 1 and equality yields 0. For
            // startLine 9 against 4 the step gives 1, and for 4 against 4 it gives 0.
            if (x < y) {
                order1 = EmbeddedData.ReadInt32(124779);
            }
            else {
                order1 = x > y ? 1 : 0;
            }
            result = order1;
            // The first key decides the order only when its result is below the bound read at
            // 124783 or above the one read at 124787. A result inside that inclusive band falls
            // through to the column step. The stored bounds, not literals here, decide which
            // outcomes count as a tie.
            if (result < EmbeddedData.ReadInt32(124783)) {
                return result;
            }
            else if (result > EmbeddedData.ReadInt32(124787)) {
                return result;
            }
            else {
                comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                // Second key is startColumn. The first stage's locals are reused: y now holds
                // left.startColumn, and x is overwritten with this stage's result below, so the
                // line result can no longer be inspected.
                y = left.startColumn;
                int z = right.startColumn;
                int order2;
                // Same three-way shape as the line step, but the less-than value comes from offset
                // 124791 rather than from the first stage's offset. Example: startColumn 2 against
                // 2 gives 0.
                if (y < z) {
                    order2 = EmbeddedData.ReadInt32(124791);
                }
                else {
                    order2 = y > z ? 1 : 0;
                }
                x = order2;
                // Band check for the column result, with its own pair of stored bounds. Only an
                // in-band result continues to finishLine.
                if (x < EmbeddedData.ReadInt32(124795)) {
                    return x;
                }
                else if (x > EmbeddedData.ReadInt32(124799)) {
                    return x;
                }
                else {
                    comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                    // Third key, finishLine, is reached only after both start coordinates fell
                    // inside their bands.
                    z = left.finishLine;
                    int w = right.finishLine;
                    int order3;
                    if (z < w) {
                        order3 = EmbeddedData.ReadInt32(124803);
                    }
                    else {
                        order3 = z > w ? 1 : 0;
                    }
                    y = order3;
                    // Same early-return rule for the finishLine stage, using bounds read at 124807
                    // and 124811.
                    if (y < EmbeddedData.ReadInt32(124807)) {
                        return y;
                    }
                    else if (y > EmbeddedData.ReadInt32(124811)) {
                        return y;
                    }
                    else {
                        comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                        // Last key: finishColumn, taken from the same two locations.
                        z = left.finishColumn;
                        w = right.finishColumn;
                        // No band check follows the final key. Its three-way result, including 0
                        // for equal columns, is what the method returns whenever all three earlier
                        // stages let the comparison through.
                        if (z < w) {
                            return EmbeddedData.ReadInt32(124815);
                        }
                        else {
                            return z > w ? 1 : 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same four-key cascade as CompareSourceLocations, with the second location named other.
        /// Every less-than value and band bound comes from its own run of EmbeddedData offsets
        /// starting at 124819. The two methods therefore order every pair alike only when those
        /// stored values equal the ones the first method reads.
        /// </summary>
        internal static int CompareSourceLocationsFallback(Alea.QuotationSourceLocation left, Alea.QuotationSourceLocation other, Microsoft.FSharp.Core.Unit unit) {
            int result;
            int x = left.startLine;
            int y = other.startLine;
            int order1;
            if (x < y) {
                order1 = EmbeddedData.ReadInt32(124819);
            }
            else {
                order1 = x > y ? 1 : 0;
            }
            // result holds the startLine outcome. An out-of-band value here ends the comparison
            // before any column is read.
            result = order1;
            if (result < EmbeddedData.ReadInt32(124823)) {
                return result;
            }
            else if (result > EmbeddedData.ReadInt32(124827)) {
                return result;
            }
            else {
                // startColumn stage. y and x are reused from the line stage, exactly as in the
                // first comparer.
                y = left.startColumn;
                int z = other.startColumn;
                int order2;
                if (y < z) {
                    order2 = EmbeddedData.ReadInt32(124831);
                }
                else {
                    order2 = y > z ? 1 : 0;
                }
                x = order2;
                if (x < EmbeddedData.ReadInt32(124835)) {
                    return x;
                }
                else if (x > EmbeddedData.ReadInt32(124839)) {
                    return x;
                }
                else {
                    // finishLine stage, reached only when both start coordinates fell within their
                    // bands.
                    z = left.finishLine;
                    int w = other.finishLine;
                    int order3;
                    if (z < w) {
                        order3 = EmbeddedData.ReadInt32(124843);
                    }
                    else {
                        order3 = z > w ? 1 : 0;
                    }
                    y = order3;
                    if (y < EmbeddedData.ReadInt32(124847)) {
                        return y;
                    }
                    else if (y > EmbeddedData.ReadInt32(124851)) {
                        return y;
                    }
                    else {
                        z = left.finishColumn;
                        w = other.finishColumn;
                        // The finishColumn step returns its three-way value directly, with the
                        // less-than case read at offset 124855.
                        if (z < w) {
                            return EmbeddedData.ReadInt32(124855);
                        }
                        else {
                            return z > w ? 1 : 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns Some(text) when expr is a quotation Value whose boxed payload is a string. Any
        /// other node or payload gives null, which F# treats as None. A Value that holds a null
        /// string also gives None, because the as-cast yields null.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal static Microsoft.FSharp.Core.FSharpOption<string> StringValuePattern(Microsoft.FSharp.Quotations.FSharpExpr expr) {
            // ValuePattern gives Some of the boxed literal and its recorded Type for Value nodes,
            // and null for every other kind of quotation node.
            Microsoft.FSharp.Core.FSharpOption<System.Tuple<object,System.Type>> match = Microsoft.FSharp.Quotations.PatternsModule.ValuePattern(expr);
            if (match != null) {
                // Only the runtime type of Item1 matters here. Item2, the type recorded in the
                // quotation, is not consulted.
                string text = match.Value.Item1 as string;
                if (text != null) {
                    string result = text;
                    return Microsoft.FSharp.Core.FSharpOption<string>.Some(result);
                }
                else {
                    return null;
                }
            }
            else {
                return null;
            }
        }
        /// <summary>
        /// Int counterpart of StringValuePattern; SourceLocationPatternExtractor uses it for all
        /// four coordinates. TypeTestGeneric&lt;int&gt; succeeds only for a boxed Int32, so a
        /// literal such as 3L, 3s or 3u gives None even though its value would fit in an int.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal static Microsoft.FSharp.Core.FSharpOption<int> IntValuePattern(Microsoft.FSharp.Quotations.FSharpExpr expr) {
            Microsoft.FSharp.Core.FSharpOption<System.Tuple<object,System.Type>> match = Microsoft.FSharp.Quotations.PatternsModule.ValuePattern(expr);
            if (match != null) {
                if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<int>(match.Value.Item1)) {
                    // The unboxing cast cannot fail, because the type test on the same object has
                    // just passed.
                    int number = ((int)match.Value.Item1);
                    return Microsoft.FSharp.Core.FSharpOption<int>.Some(number);
                }
                else {
                    return null;
                }
            }
            else {
                return null;
            }
        }
        /// <summary>
        /// Orders two LinkOptions by flushToZero, preciseSqrt, preciseDiv and fusedMulAdd, in that
        /// order. Each flag is mapped to 0 for false and 1 for true before comparing. Example: left
        /// flushToZero true against right false gives 1 &gt; 0, so the first stage yields 1.
        /// </summary>
        internal static int CompareLinkOptions(Alea.LinkOptions left, Alea.LinkOptions right, Microsoft.FSharp.Core.Unit unit) {
            int result;
            System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
            bool x = left.flushToZero;
            bool y = right.flushToZero;
            int order1;
            // A false left flag against a true right flag is the only case that reaches the
            // less-than branch and its stored value. Equal flags give 0.
            if ((x ? 1 : 0) < (y ? 1 : 0)) {
                order1 = EmbeddedData.ReadInt32(124859);
            }
            else {
                order1 = (x ? 1 : 0) > (y ? 1 : 0) ? 1 : 0;
            }
            result = order1;
            // flushToZero decides the order only when its result lies outside the band read at
            // 124863 and 124867. Otherwise preciseSqrt is compared next.
            if (result < EmbeddedData.ReadInt32(124863)) {
                return result;
            }
            else if (result > EmbeddedData.ReadInt32(124867)) {
                return result;
            }
            else {
                comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                // preciseSqrt stage. It uses the same 0/1 mapping and its own less-than value,
                // read at offset 124871.
                x = left.preciseSqrt;
                y = right.preciseSqrt;
                int order2;
                if ((x ? 1 : 0) < (y ? 1 : 0)) {
                    order2 = EmbeddedData.ReadInt32(124871);
                }
                else {
                    order2 = (x ? 1 : 0) > (y ? 1 : 0) ? 1 : 0;
                }
                int result2 = order2;
                // Same band rule for preciseSqrt. Only an in-band result moves on to preciseDiv.
                if (result2 < EmbeddedData.ReadInt32(124875)) {
                    return result2;
                }
                else if (result2 > EmbeddedData.ReadInt32(124879)) {
                    return result2;
                }
                else {
                    comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                    // preciseDiv stage, third in the order.
                    x = left.preciseDiv;
                    y = right.preciseDiv;
                    int order3;
                    if ((x ? 1 : 0) < (y ? 1 : 0)) {
                        order3 = EmbeddedData.ReadInt32(124883);
                    }
                    else {
                        order3 = (x ? 1 : 0) > (y ? 1 : 0) ? 1 : 0;
                    }
                    int result3 = order3;
                    // Early return for preciseDiv when result3 leaves the band read at 124887 and
                    // 124891.
                    if (result3 < EmbeddedData.ReadInt32(124887)) {
                        return result3;
                    }
                    else if (result3 > EmbeddedData.ReadInt32(124891)) {
                        return result3;
                    }
                    else {
                        comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                        // fusedMulAdd is the last flag, and its three-way result is returned
                        // without a band check. Two option sets equal in all four flags therefore
                        // give 0, but only if each earlier stage's 0 lay inside its band.
                        x = left.fusedMulAdd;
                        y = right.fusedMulAdd;
                        if ((x ? 1 : 0) < (y ? 1 : 0)) {
                            return EmbeddedData.ReadInt32(124895);
                        }
                        else {
                            return (x ? 1 : 0) > (y ? 1 : 0) ? 1 : 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Four-flag cascade with the same shape as CompareLinkOptions, but it reads its values
        /// from EmbeddedData offsets 124899 through 124935. The two orders match only when those
        /// stored values match the ones the first method reads.
        /// </summary>
        internal static int CompareLinkOptionsFallback(Alea.LinkOptions left, Alea.LinkOptions other, Microsoft.FSharp.Core.Unit unit) {
            int result;
            bool x = left.flushToZero;
            bool y = other.flushToZero;
            int order1;
            // Example: left flushToZero false against right true is the one combination that takes
            // the value stored at 124899.
            if ((x ? 1 : 0) < (y ? 1 : 0)) {
                order1 = EmbeddedData.ReadInt32(124899);
            }
            else {
                order1 = (x ? 1 : 0) > (y ? 1 : 0) ? 1 : 0;
            }
            result = order1;
            if (result < EmbeddedData.ReadInt32(124903)) {
                return result;
            }
            else if (result > EmbeddedData.ReadInt32(124907)) {
                return result;
            }
            else {
                // preciseSqrt is compared here only after the flushToZero result landed in its
                // band.
                x = left.preciseSqrt;
                y = other.preciseSqrt;
                int order2;
                if ((x ? 1 : 0) < (y ? 1 : 0)) {
                    order2 = EmbeddedData.ReadInt32(124911);
                }
                else {
                    order2 = (x ? 1 : 0) > (y ? 1 : 0) ? 1 : 0;
                }
                int result2 = order2;
                if (result2 < EmbeddedData.ReadInt32(124915)) {
                    return result2;
                }
                else if (result2 > EmbeddedData.ReadInt32(124919)) {
                    return result2;
                }
                else {
                    // preciseDiv, third flag, with its less-than value read at 124923.
                    x = left.preciseDiv;
                    y = other.preciseDiv;
                    int order3;
                    if ((x ? 1 : 0) < (y ? 1 : 0)) {
                        order3 = EmbeddedData.ReadInt32(124923);
                    }
                    else {
                        order3 = (x ? 1 : 0) > (y ? 1 : 0) ? 1 : 0;
                    }
                    int result3 = order3;
                    if (result3 < EmbeddedData.ReadInt32(124927)) {
                        return result3;
                    }
                    else if (result3 > EmbeddedData.ReadInt32(124931)) {
                        return result3;
                    }
                    else {
                        // fusedMulAdd decides any comparison that reaches this point. Equal flags
                        // return 0.
                        x = left.fusedMulAdd;
                        y = other.fusedMulAdd;
                        if ((x ? 1 : 0) < (y ? 1 : 0)) {
                            return EmbeddedData.ReadInt32(124935);
                        }
                        else {
                            return (x ? 1 : 0) > (y ? 1 : 0) ? 1 : 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Prints every entry of dict through a DictionaryEntryPrinter that carries index. All
        /// lines from one call share that index and appear in the dictionary's enumeration order.
        /// An empty dictionary prints nothing, and Seq.iter rejects a null dict with an
        /// ArgumentNullException.
        /// </summary>
        internal static void IterateDictionary<T>(int index, System.Collections.Generic.Dictionary<string, T> dict) {
            // A fresh printer closure is built on each call. It holds only the index, so it prints
            // that same number for every entry.
            Microsoft.FSharp.Collections.SeqModule.Iterate<System.Collections.Generic.KeyValuePair<string, T>>(((new SourceComparers.DictionaryEntryPrinter<T>(index))), dict);
        }
        /// <summary>
        /// Returns its argument as the same reference, null included. Despite its name, it does no
        /// formatting.
        /// </summary>
        [System.Serializable]
        internal class IntVectorFormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IntVectorFormatIdentity() {
            }
            /// <summary>
            /// Stateless: the class has no fields, so any two instances behave identically.
            /// </summary>
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Forwards each string to InnerFunc and returns whatever InnerFunc returns, adding one
        /// call and no behaviour. A null InnerFunc is not caught at construction; it surfaces as a
        /// NullReferenceException only when Invoke runs.
        /// </summary>
        [System.Serializable]
        internal class StringFuncWrapper1 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            /// <summary>
            /// The wrapped function. DebuggerBrowsableState.Never hides it from debugger variable
            /// windows. Because it is a public field, it can be replaced after construction, and
            /// later calls then reach the new target.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
            /// <summary>
            /// Stores the reference as given; no check or copy happens here.
            /// </summary>
            internal StringFuncWrapper1(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            /// <summary>
            /// One forwarding hop. The string argument reaches InnerFunc unchanged.
            /// </summary>
            public override string Invoke(string arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-step curried adapter. The first call applies InnerFunc to the DisposableObject and
        /// wraps the returned function in a StringFuncWrapper1. The string supplied next then
        /// reaches that function through one forwarding hop. The object is passed along unchanged,
        /// and nothing here disposes it.
        /// </summary>
        [System.Serializable]
        internal class DisposableStringFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<Alea.DisposableObject, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<Alea.DisposableObject, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;
            internal DisposableStringFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<Alea.DisposableObject, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(Alea.DisposableObject arg) {
                // InnerFunc runs at once on the first argument. Any work or exception inside it
                // happens here, before the string argument is supplied.
                Microsoft.FSharp.Core.FSharpFunc<string, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.StringFuncWrapper1(next);
            }
        }
        /// <summary>
        /// Never returns normally: every call raises System.Exception with the given message. The
        /// declared AddressSpace result is never produced, and a caller that applies this closure
        /// cannot continue past that point.
        /// </summary>
        [System.Serializable]
        internal class ThrowingAddressSpaceFunc : Microsoft.FSharp.Core.FSharpFunc<string, Alea.AddressSpace> {
            internal ThrowingAddressSpaceFunc() {
            }
            public override Alea.AddressSpace Invoke(string message) {
                // Because the exception is plain System.Exception, a catch block cannot tell this
                // failure apart by type; only the message text distinguishes it.
                throw new System.Exception(message);
            }
        }
        /// <summary>
        /// Identity continuation over string: Invoke hands back exactly the reference it received,
        /// with no allocation.
        /// </summary>
        [System.Serializable]
        internal class SourceLocationFormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal SourceLocationFormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Last link of the int chain that Int4ToStringWrapper1 starts. It passes the final int
        /// straight to InnerFunc and returns the finished string.
        /// </summary>
        [System.Serializable]
        internal class IntToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<int, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, string> InnerFunc;
            internal IntToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<int, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(int arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Takes one int, applies InnerFunc to it, and returns an IntToStringWrapper1 around the
        /// partial function, leaving one int still to supply.
        /// </summary>
        [System.Serializable]
        internal class IntIntToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> InnerFunc;
            internal IntIntToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.IntToStringWrapper1(next);
            }
        }
        /// <summary>
        /// Three-int stage. It applies InnerFunc to the first int and returns an
        /// IntIntToStringWrapper1, so two more calls finish the chain.
        /// </summary>
        [System.Serializable]
        internal class IntIntIntToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> InnerFunc;
            internal IntIntIntToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.IntIntToStringWrapper1(next);
            }
        }
        /// <summary>
        /// Four-int stage produced by StringInt4ToStringWrapper. Each Invoke takes one int and
        /// returns the next smaller wrapper, and the chain ends at IntToStringWrapper1.
        /// </summary>
        [System.Serializable]
        internal class Int4ToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>> InnerFunc;
            internal Int4ToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.IntIntIntToStringWrapper1(next);
            }
        }
        /// <summary>
        /// Head of a five-argument curried chain: one string, then four ints. Applying ("s", 1, 2,
        /// 3, 4) calls the wrapped functions five times in total. Along the way it allocates
        /// Int4ToStringWrapper1, IntIntIntToStringWrapper1, IntIntToStringWrapper1 and
        /// IntToStringWrapper1, one per remaining argument.
        /// </summary>
        [System.Serializable]
        internal class StringInt4ToStringWrapper : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>>> InnerFunc;
            internal StringInt4ToStringWrapper(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>> Invoke(string arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>> next = this.InnerFunc.Invoke(arg);
                // The partial result from InnerFunc is not returned bare. It is wrapped in
                // Int4ToStringWrapper1, which repeats this pattern for the next int.
                return new SourceComparers.Int4ToStringWrapper1(next);
            }
        }
        /// <summary>
        /// Recognises a quotation shaped (tag, (file, startLine, startColumn, finishLine,
        /// finishColumn)). tag must be the string read from StringPool at 86192, file a string
        /// literal, and the four numbers int literals. Example: (tag, ("a.fs", 3, 5, 3, 12)) gives
        /// Some location with 3, 5, 3, 12 and the full path of a.fs. Any other shape gives null,
        /// the F# None, without throwing.
        /// </summary>
        [System.Serializable]
        internal class SourceLocationPatternExtractor : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Core.FSharpOption<Alea.QuotationSourceLocation>> {
            internal SourceLocationPatternExtractor() {
            }
            public override Microsoft.FSharp.Core.FSharpOption<Alea.QuotationSourceLocation> Invoke(Microsoft.FSharp.Quotations.FSharpExpr expr) {
                // The outer node must be a NewTuple. Value, Call or any other quotation kind fails
                // here.
                Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>> outerTuple = Microsoft.FSharp.Quotations.PatternsModule.NewTuplePattern(expr);
                if (outerTuple != null) {
                    // In an F# list, only the empty list has a null TailOrNull. This check only
                    // confirms the outer tuple has at least one element before its head is read.
                    if (outerTuple.Value.TailOrNull != null) {
                        Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> outerItems = outerTuple.Value;
                        // The first outer element must be a string Value node.
                        Microsoft.FSharp.Core.FSharpOption<string> tag = SourceComparers.StringValuePattern(outerItems.HeadOrDefault);
                        if (tag != null) {
                            // String.Equals on two strings is ordinal and case-sensitive, so the
                            // tag must match the pooled string character for character.
                            if (System.String.Equals(tag.Value, StringPool.ReadString(86192))) {
                                // Two non-null TailOrNull hops mean at least two outer elements.
                                // The exact count of two is enforced only at the very end.
                                if (outerItems.TailOrNull.TailOrNull != null) {
                                    Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> outerRest = outerItems.TailOrNull;
                                    // The second outer element must itself be a NewTuple holding
                                    // the location fields.
                                    Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>> innerTuple = Microsoft.FSharp.Quotations.PatternsModule.NewTuplePattern(outerRest.HeadOrDefault);
                                    if (innerTuple != null) {
                                        // The inner tuple must be non-empty before its head, the
                                        // file name, is read.
                                        if (innerTuple.Value.TailOrNull != null) {
                                            Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> innerItems = innerTuple.Value;
                                            // The file name must be a string literal. An
                                            // expression that computes the name is rejected.
                                            Microsoft.FSharp.Core.FSharpOption<string> fileName = SourceComparers.StringValuePattern(innerItems.HeadOrDefault);
                                            if (fileName != null) {
                                                // Each guard of this form proves one more element
                                                // exists before HeadOrDefault is read. A short inner
                                                // tuple therefore returns None instead of matching a
                                                // default.
                                                if (innerItems.TailOrNull.TailOrNull != null) {
                                                    Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> afterFile = innerItems.TailOrNull;
                                                    // startLine must be a boxed Int32 literal, as
                                                    // IntValuePattern requires.
                                                    Microsoft.FSharp.Core.FSharpOption<int> startLine = SourceComparers.IntValuePattern(afterFile.HeadOrDefault);
                                                    if (startLine != null) {
                                                        if (afterFile.TailOrNull.TailOrNull != null) {
                                                            Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> afterStartLine = afterFile.TailOrNull;
                                                            // startColumn, the second int and third inner
                                                            // element.
                                                            Microsoft.FSharp.Core.FSharpOption<int> startColumn = SourceComparers.IntValuePattern(afterStartLine.HeadOrDefault);
                                                            if (startColumn != null) {
                                                                if (afterStartLine.TailOrNull.TailOrNull != null) {
                                                                    Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> afterStartColumn = afterStartLine.TailOrNull;
                                                                    // finishLine, fourth inner element, under the same
                                                                    // Int32-only rule.
                                                                    Microsoft.FSharp.Core.FSharpOption<int> finishLine = SourceComparers.IntValuePattern(afterStartColumn.HeadOrDefault);
                                                                    if (finishLine != null) {
                                                                        if (afterStartColumn.TailOrNull.TailOrNull != null) {
                                                                            Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> afterFinishLine = afterStartColumn.TailOrNull;
                                                                            // finishColumn, fifth and last inner element.
                                                                            Microsoft.FSharp.Core.FSharpOption<int> finishColumn = SourceComparers.IntValuePattern(afterFinishLine.HeadOrDefault);
                                                                            if (finishColumn != null) {
                                                                                // The tail after finishColumn must be empty, so an
                                                                                // inner tuple with a sixth element is rejected.
                                                                                if (afterFinishLine.TailOrNull.TailOrNull == null) {
                                                                                    // The outer tuple must have exactly two elements. A
                                                                                    // third element after the location tuple makes the
                                                                                    // whole match fail.
                                                                                    if (outerRest.TailOrNull.TailOrNull == null) {
                                                                                        // The values are unpacked in a different order than
                                                                                        // they are passed on. The constructor call below
                                                                                        // puts them back as start line, start column, finish
                                                                                        // line, finish column.
                                                                                        string file = fileName.Value;
                                                                                        int finishLineValue = finishLine.Value;
                                                                                        int finishColumnValue = finishColumn.Value;
                                                                                        int startLineValue = startLine.Value;
                                                                                        int startColumnValue = startColumn.Value;
                                                                                        // GetFullPath resolves a relative name against the
                                                                                        // current working directory at match time, so the
                                                                                        // same quotation can give different paths from
                                                                                        // different directories. A malformed path makes
                                                                                        // GetFullPath throw rather than return None.
                                                                                        return Microsoft.FSharp.Core.FSharpOption<Alea.QuotationSourceLocation>.Some(new Alea.QuotationSourceLocation(System.IO.Path.GetFullPath(file), startLineValue, startColumnValue, finishLineValue, finishColumnValue));
                                                                                    }
                                                                                    else {
                                                                                        // The outer tuple has more than two elements.
                                                                                        return null;
                                                                                    }
                                                                                }
                                                                                else {
                                                                                    // The inner tuple continues past finishColumn.
                                                                                    return null;
                                                                                }
                                                                            }
                                                                            else {
                                                                                // finishColumn is not an Int32 literal.
                                                                                return null;
                                                                            }
                                                                        }
                                                                        else {
                                                                            // The inner tuple ends right after finishLine.
                                                                            return null;
                                                                        }
                                                                    }
                                                                    else {
                                                                        // finishLine is not an Int32 literal.
                                                                        return null;
                                                                    }
                                                                }
                                                                else {
                                                                    // The inner tuple ends right after startColumn.
                                                                    return null;
                                                                }
                                                            }
                                                            else {
                                                                // startColumn is not an Int32 literal.
                                                                return null;
                                                            }
                                                        }
                                                        else {
                                                            // The inner tuple ends right after startLine.
                                                            return null;
                                                        }
                                                    }
                                                    else {
                                                        // startLine is not an Int32 literal, for example a
                                                        // 64-bit literal.
                                                        return null;
                                                    }
                                                }
                                                else {
                                                    // The inner tuple holds only the file name.
                                                    return null;
                                                }
                                            }
                                            else {
                                                // The first inner element is not a string literal.
                                                return null;
                                            }
                                        }
                                        else {
                                            // The inner tuple has no elements.
                                            return null;
                                        }
                                    }
                                    else {
                                        // The second outer element is not a NewTuple.
                                        return null;
                                    }
                                }
                                else {
                                    // The outer tuple has only the tag.
                                    return null;
                                }
                            }
                            else {
                                // The tag text differs from the pooled string.
                                return null;
                            }
                        }
                        else {
                            // The first outer element is not a string literal.
                            return null;
                        }
                    }
                    else {
                        // The outer tuple is empty.
                        return null;
                    }
                }
                else {
                    // expr is not a NewTuple at all; every quotation of another kind ends here.
                    return null;
                }
            }
        }
        /// <summary>
        /// Returns x unchanged; it keeps no state between calls.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc3 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc3() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Passes its argument through F#'s identity function.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc4 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc4() {
            }
            public override string Invoke(string x) {
                // Operators.Identity returns its argument, so the result equals the other identity
                // closures' result despite the extra call.
                return Microsoft.FSharp.Core.Operators.Identity<string>(x);
            }
        }
        /// <summary>
        /// Pure pass-through of a string; a null input comes back as null.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc5 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc5() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Last stage of the StringStringFuncWrapper chain: the second string goes straight to
        /// InnerFunc.
        /// </summary>
        [System.Serializable]
        internal class StringFuncWrapper2 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
            internal StringFuncWrapper2(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(string arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-string curried adapter. The first string is applied to InnerFunc at once, and the
        /// partial function comes back inside a StringFuncWrapper2 that waits for the second.
        /// </summary>
        [System.Serializable]
        internal class StringStringFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;
            internal StringStringFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg) {
                // If InnerFunc itself returns null, the wrapper still gets built, and the failure
                // appears only when the second string is applied.
                Microsoft.FSharp.Core.FSharpFunc<string, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.StringFuncWrapper2(next);
            }
        }
        /// <summary>
        /// Always throws System.Exception with the supplied message, so no CUfunc_cache_enum value
        /// ever comes out of it.
        /// </summary>
        [System.Serializable]
        internal class ThrowingCacheEnumFunc : Microsoft.FSharp.Core.FSharpFunc<string, Alea.CUDAInterop.CUfunc_cache_enum> {
            internal ThrowingCacheEnumFunc() {
            }
            public override Alea.CUDAInterop.CUfunc_cache_enum Invoke(string message) {
                throw new System.Exception(message);
            }
        }
        /// <summary>
        /// Same throwing behaviour typed for CUsharedconfig_enum. The message string is the only
        /// payload carried to the catch site.
        /// </summary>
        [System.Serializable]
        internal class ThrowingSharedConfigFunc : Microsoft.FSharp.Core.FSharpFunc<string, Alea.CUDAInterop.CUsharedconfig_enum> {
            internal ThrowingSharedConfigFunc() {
            }
            public override Alea.CUDAInterop.CUsharedconfig_enum Invoke(string message) {
                throw new System.Exception(message);
            }
        }
        /// <summary>
        /// Identity string closure: returns its input reference as is.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc6 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc6() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Final int stage for IntIntToStringWrapper2; it forwards the int and returns InnerFunc's
        /// string.
        /// </summary>
        [System.Serializable]
        internal class IntToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<int, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, string> InnerFunc;
            internal IntToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<int, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(int arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-int curried stage. Applying 7 then 9 calls InnerFunc with 7, wraps the result in
        /// IntToStringWrapper2, and that wrapper passes 9 on.
        /// </summary>
        [System.Serializable]
        internal class IntIntToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> InnerFunc;
            internal IntIntToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.IntToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Generic throwing closure: one class serves any T, and no T is ever created because
        /// Invoke always raises System.Exception with the message.
        /// </summary>
        [System.Serializable]
        internal class ThrowingFunc<T> : Microsoft.FSharp.Core.FSharpFunc<string, T> {
            internal ThrowingFunc() {
            }
            public override T Invoke(string message) {
                throw new System.Exception(message);
            }
        }
        /// <summary>
        /// Generic one-int forwarder. Whatever T InnerFunc produces for the int is returned without
        /// conversion.
        /// </summary>
        [System.Serializable]
        internal class IntToValueWrapper<T> : Microsoft.FSharp.Core.FSharpFunc<int, T> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, T> InnerFunc;
            internal IntToValueWrapper(Microsoft.FSharp.Core.FSharpFunc<int, T> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override T Invoke(int arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-int generic stage: the first int goes to InnerFunc, and the partial function is
        /// wrapped in IntToValueWrapper&lt;T&gt; with the same T.
        /// </summary>
        [System.Serializable]
        internal class IntIntToValueWrapper<T> : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, T>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, T>> InnerFunc;
            internal IntIntToValueWrapper(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, T>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, T> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, T> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.IntToValueWrapper<T>(next);
            }
        }
        /// <summary>
        /// Captures a CompileOptions. For each (key, value) pair it receives, it stores value under
        /// key in that object's ExtensionsValue, changing the captured options in place.
        /// </summary>
        [System.Serializable]
        internal class CompileOptionsSetter : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, object>, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// The target options object, shared with whoever created the closure, so they see
            /// every change it makes.
            /// </summary>
            public Alea.CompileOptions @this;
            internal CompileOptionsSetter(Alea.CompileOptions options) {
                this.@this = options;
            }
            /// <summary>
            /// The tuple's Item1 is the key and Item2 the boxed value; a null tuple throws a
            /// NullReferenceException on the next line.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(System.Tuple<string, object> @extension) {
                // Writes through ExtensionsValue's indexer, so the result of a repeated key is up
                // to that indexer; for a Dictionary the later value replaces the earlier one.
                this.@this.ExtensionsValue[@extension.Item1] = @extension.Item2;
                // null is F#'s runtime value for unit.
                return null;
            }
        }
        /// <summary>
        /// Throws System.Exception carrying message and never yields its declared unit result.
        /// </summary>
        [System.Serializable]
        internal class ArchBelowMinimumFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
            internal ArchBelowMinimumFailure() {
            }
            public override Microsoft.FSharp.Core.Unit Invoke(string message) {
                throw new System.Exception(message);
            }
        }
        /// <summary>
        /// Forwards one DeviceArch to InnerFunc and returns InnerFunc's unit result, which is null
        /// at runtime.
        /// </summary>
        [System.Serializable]
        internal class DeviceArchUnitWrapper : Microsoft.FSharp.Core.FSharpFunc<Alea.DeviceArch, Microsoft.FSharp.Core.Unit> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<Alea.DeviceArch, Microsoft.FSharp.Core.Unit> InnerFunc;
            internal DeviceArchUnitWrapper(Microsoft.FSharp.Core.FSharpFunc<Alea.DeviceArch, Microsoft.FSharp.Core.Unit> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Alea.DeviceArch arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-DeviceArch curried stage. The first architecture is applied at once, and the partial
        /// function is wrapped in DeviceArchUnitWrapper, which takes the second.
        /// </summary>
        [System.Serializable]
        internal class DeviceArchPairUnitWrapper : Microsoft.FSharp.Core.FSharpFunc<Alea.DeviceArch, Microsoft.FSharp.Core.FSharpFunc<Alea.DeviceArch, Microsoft.FSharp.Core.Unit>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<Alea.DeviceArch, Microsoft.FSharp.Core.FSharpFunc<Alea.DeviceArch, Microsoft.FSharp.Core.Unit>> InnerFunc;
            internal DeviceArchPairUnitWrapper(Microsoft.FSharp.Core.FSharpFunc<Alea.DeviceArch, Microsoft.FSharp.Core.FSharpFunc<Alea.DeviceArch, Microsoft.FSharp.Core.Unit>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<Alea.DeviceArch, Microsoft.FSharp.Core.Unit> Invoke(Alea.DeviceArch arg) {
                // The order of arguments is kept: the first DeviceArch reaches InnerFunc now and
                // the second reaches the returned function later.
                Microsoft.FSharp.Core.FSharpFunc<Alea.DeviceArch, Microsoft.FSharp.Core.Unit> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.DeviceArchUnitWrapper(next);
            }
        }
        /// <summary>
        /// Raises System.Exception with the given text, so no DeviceArch is ever produced.
        /// </summary>
        [System.Serializable]
        internal class ThrowingDeviceArchFunc : Microsoft.FSharp.Core.FSharpFunc<string, Alea.DeviceArch> {
            internal ThrowingDeviceArchFunc() {
            }
            public override Alea.DeviceArch Invoke(string message) {
                throw new System.Exception(message);
            }
        }
        /// <summary>
        /// Hands back its string unchanged; the name suggests formatting, but the body does none.
        /// </summary>
        [System.Serializable]
        internal class OptLevelFlagFormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal OptLevelFlagFormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Throws System.Exception with the supplied message; the only difference from
        /// ArchBelowMinimumFailure is the class identity.
        /// </summary>
        [System.Serializable]
        internal class ArchCompileFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
            internal ArchCompileFailure() {
            }
            public override Microsoft.FSharp.Core.Unit Invoke(string message) {
                throw new System.Exception(message);
            }
        }
        /// <summary>
        /// Predicate over one scope dictionary: true when the captured name is a key. The
        /// dictionary's own comparer decides key equality, so a case-insensitive dictionary matches
        /// names case-insensitively.
        /// </summary>
        [System.Serializable]
        internal class HasSymbolScopeTest<T> : Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.Dictionary<string, T>, bool> {
            /// <summary>
            /// Fixed at construction. A null name makes ContainsKey throw ArgumentNullException on
            /// the first call.
            /// </summary>
            public string name;
            internal HasSymbolScopeTest(string name) {
                this.name = name;
            }
            /// <summary>
            /// Only the keys are checked; the value stored under name is never read.
            /// </summary>
            public override bool Invoke(System.Collections.Generic.Dictionary<string, T> dict) {
                return dict.ContainsKey(name);
            }
        }
        /// <summary>
        /// Same body as HasSymbolScopeTest: it only reports whether name is present and retrieves
        /// no value.
        /// </summary>
        [System.Serializable]
        internal class TryGetSymbolScopeTest<T> : Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.Dictionary<string, T>, bool> {
            public string name;
            internal TryGetSymbolScopeTest(string name) {
                this.name = name;
            }
            public override bool Invoke(System.Collections.Generic.Dictionary<string, T> dict) {
                return dict.ContainsKey(name);
            }
        }
        /// <summary>
        /// Generic closure that raises System.Exception with its message for any T. Its behaviour
        /// matches ThrowingFunc&lt;T&gt; exactly.
        /// </summary>
        [System.Serializable]
        internal class ThrowingValueFunc<T> : Microsoft.FSharp.Core.FSharpFunc<string, T> {
            internal ThrowingValueFunc() {
            }
            public override T Invoke(string message) {
                throw new System.Exception(message);
            }
        }
        /// <summary>
        /// Throws System.Exception with the message, so a caller applying it for unit never returns
        /// normally.
        /// </summary>
        [System.Serializable]
        internal class NoOpenScopeFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
            internal NoOpenScopeFailure() {
            }
            public override Microsoft.FSharp.Core.Unit Invoke(string message) {
                throw new System.Exception(message);
            }
        }
        /// <summary>
        /// Last link of the printer chain. The final string goes to InnerFunc, whose unit result,
        /// null, is returned.
        /// </summary>
        [System.Serializable]
        internal class StringUnitFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> InnerFunc;
            internal StringUnitFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(string arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Middle link: applies the first string to InnerFunc and wraps the remaining function in
        /// StringUnitFuncWrapper.
        /// </summary>
        [System.Serializable]
        internal class StringStringUnitFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>> InnerFunc;
            internal StringStringUnitFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> Invoke(string arg) {
                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.StringUnitFuncWrapper(next);
            }
        }
        /// <summary>
        /// Head of the int, string, string printer chain that DictionaryEntryPrinter builds.
        /// Applying (2, "k", "v") walks this wrapper, StringStringUnitFuncWrapper and
        /// StringUnitFuncWrapper in turn, calling the wrapped printer stages three times.
        /// </summary>
        [System.Serializable]
        internal class IntStringStringUnitFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>> InnerFunc;
            internal IntStringStringUnitFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.StringStringUnitFuncWrapper(next);
            }
        }
        /// <summary>
        /// Prints one dictionary entry as a line: the stored Index, the key, and value.ToString().
        /// They are laid out by the format string read from StringPool at 86213, whose placeholders
        /// must describe an int and two strings in that order to match the PrintfFormat type
        /// arguments.
        /// </summary>
        [System.Serializable]
        internal class DictionaryEntryPrinter<T> : Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.KeyValuePair<string, T>, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Set once by the constructor; every entry this instance prints carries this same
            /// number.
            /// </summary>
            public int Index;
            internal DictionaryEntryPrinter(int index) {
                this.Index = index;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(System.Collections.Generic.KeyValuePair<string, T> pair) {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>> printer;
                // The format object is rebuilt from the pooled string for every entry rather than
                // kept in a field.
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Tuple<int, string, string>> format = new Microsoft.FSharp.Core.PrintfFormat< Microsoft.FSharp.Core.FSharpFunc<int,Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.Unit>>>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Tuple<int , string, string>> (StringPool.ReadString(86213));
                // PrintFormatLineToTextWriter appends a newline and writes to Console.Out, so the
                // output follows any redirect set with Console.SetOut.
                printer = Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>>>(System.Console.Out, format);
                // Wrapping the printer sends the three arguments through the forwarding chain
                // defined above instead of straight to the printf closure.
                SourceComparers.IntStringStringUnitFuncWrapper wrapper = new SourceComparers.IntStringStringUnitFuncWrapper(printer);
                int index = this.Index;
                string key = pair.Key;
                T value = pair.Value;
                // value.ToString() runs before printing and throws NullReferenceException when T
                // is a reference type and the stored value is null. The wrapper is a plain
                // FSharpFunc, so InvokeFast applies it one argument at a time. Example: Index 2,
                // key "x", value 5 prints the format applied to 2, "x" and "5".
                return Microsoft.FSharp.Core.FSharpFunc<int, string>.InvokeFast<string, Microsoft.FSharp.Core.Unit>(wrapper, index, key, value.ToString());
            }
        }
        /// <summary>
        /// Two-argument closure taking a position i and a dictionary; it prints that dictionary's
        /// entries with index Total - i. Example: Total 3 gives index 3 at i 0, 2 at i 1 and 1 at i
        /// 2, so the numbers count down as i rises.
        /// </summary>
        [System.Serializable]
        internal class DictionaryEntryIterator<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, System.Collections.Generic.Dictionary<string, T>, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Fixed when the closure is created and never changed by Invoke.
            /// </summary>
            public int Total;
            internal DictionaryEntryIterator(int total) {
                this.Total = total;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(int i, System.Collections.Generic.Dictionary<string, T> dict) {
                // The printed index depends only on Total and i, not on the dictionary's size or
                // on earlier calls.
                SourceComparers.IterateDictionary<T>((Total - i), dict);
                return null;
            }
        }
        /// <summary>
        /// Returns a new Dictionary with the same key/value pairs. Keys and values are shared, not
        /// cloned, so changes inside a stored object show through both, while later adds or removes
        /// on one do not affect the other.
        /// </summary>
        [System.Serializable]
        internal class DictionaryCopier<T> : Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.Dictionary<string, T>, System.Collections.Generic.Dictionary<string, T>> {
            internal DictionaryCopier() {
            }
            public override System.Collections.Generic.Dictionary<string, T> Invoke(System.Collections.Generic.Dictionary<string, T> dict) {
                // The copy constructor uses the default key comparer, not the source's, and throws
                // ArgumentNullException for a null dict.
                return new System.Collections.Generic.Dictionary<string, T>(dict);
            }
        }
        /// <summary>
        /// Identity closure: the string it returns is the very object it was given.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc8 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc8() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Final int stage of the chain headed by IntIntIntToStringWrapper2: one int in,
        /// InnerFunc's string out.
        /// </summary>
        [System.Serializable]
        internal class IntToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<int, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, string> InnerFunc;
            internal IntToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<int, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(int arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Applies one int to InnerFunc and wraps the leftover function in IntToStringWrapper3.
        /// </summary>
        [System.Serializable]
        internal class IntIntToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> InnerFunc;
            internal IntIntToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.IntToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Three-int curried head. For (1, 2, 3) it allocates IntIntToStringWrapper3 and then
        /// IntToStringWrapper3, and calls the wrapped stages three times.
        /// </summary>
        [System.Serializable]
        internal class IntIntIntToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> InnerFunc;
            internal IntIntIntToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.IntIntToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Returns the input string untouched; it has no fields and no side effects.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc9 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc9() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Another stateless pass-through of its string argument.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc10 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc10() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Forwards one sbyte, range -128 to 127, to InnerFunc and returns the string, with no
        /// widening or conversion.
        /// </summary>
        [System.Serializable]
        internal class SByteToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<sbyte, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<sbyte, string> InnerFunc;
            internal SByteToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<sbyte, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(sbyte arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-sbyte stage: applies the first value and returns SByteToStringWrapper1 for the
        /// second.
        /// </summary>
        [System.Serializable]
        internal class SByteSByteToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>> InnerFunc;
            internal SByteSByteToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<sbyte, string> Invoke(sbyte arg) {
                Microsoft.FSharp.Core.FSharpFunc<sbyte, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.SByteToStringWrapper1(next);
            }
        }
        /// <summary>
        /// Identity continuation: the string passes straight through.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc11 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc11() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Final sbyte stage for the three-sbyte chain; it forwards the last value.
        /// </summary>
        [System.Serializable]
        internal class SByteToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<sbyte, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<sbyte, string> InnerFunc;
            internal SByteToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<sbyte, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(sbyte arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Applies one sbyte and hands back SByteToStringWrapper2, which expects one more.
        /// </summary>
        [System.Serializable]
        internal class SByteSByteToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>> InnerFunc;
            internal SByteSByteToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<sbyte, string> Invoke(sbyte arg) {
                Microsoft.FSharp.Core.FSharpFunc<sbyte, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.SByteToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Three-sbyte curried head. Supplying (-1, 0, 1) passes each value to successive inner
        /// stages through SByteSByteToStringWrapper2 and SByteToStringWrapper2.
        /// </summary>
        [System.Serializable]
        internal class SByteSByteSByteToStringWrapper : Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>>> InnerFunc;
            internal SByteSByteSByteToStringWrapper(Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>> Invoke(sbyte arg) {
                Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.SByteSByteToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Pass-through string closure; the same reference comes back out.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc12 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc12() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Last sbyte stage of the four-argument chain headed by
        /// SByteSByteSByteSByteToStringWrapper.
        /// </summary>
        [System.Serializable]
        internal class SByteToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<sbyte, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<sbyte, string> InnerFunc;
            internal SByteToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<sbyte, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(sbyte arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Takes one sbyte, applies InnerFunc, and wraps the result in SByteToStringWrapper3.
        /// </summary>
        [System.Serializable]
        internal class SByteSByteToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>> InnerFunc;
            internal SByteSByteToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<sbyte, string> Invoke(sbyte arg) {
                Microsoft.FSharp.Core.FSharpFunc<sbyte, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.SByteToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Three-sbyte stage of the four-sbyte chain; its result is SByteSByteToStringWrapper3.
        /// </summary>
        [System.Serializable]
        internal class SByteSByteSByteToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>>> InnerFunc;
            internal SByteSByteSByteToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>> Invoke(sbyte arg) {
                Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.SByteSByteToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Four-sbyte curried head. Each call takes one value, so four calls walk down to
        /// SByteToStringWrapper3 and produce the final string.
        /// </summary>
        [System.Serializable]
        internal class SByteSByteSByteSByteToStringWrapper : Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>>>> InnerFunc;
            internal SByteSByteSByteSByteToStringWrapper(Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>>> Invoke(sbyte arg) {
                Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, Microsoft.FSharp.Core.FSharpFunc<sbyte, string>>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.SByteSByteSByteToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Identity over string: nothing is allocated or changed.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc13 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc13() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Returns x as received; a null input gives null.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc14 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc14() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Forwards one byte, 0 to 255, to InnerFunc and returns the resulting string.
        /// </summary>
        [System.Serializable]
        internal class ByteToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<byte, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<byte, string> InnerFunc;
            internal ByteToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<byte, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(byte arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-byte stage: applies the first byte and returns ByteToStringWrapper1 for the second.
        /// </summary>
        [System.Serializable]
        internal class ByteByteToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>> InnerFunc;
            internal ByteByteToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<byte, string> Invoke(byte arg) {
                Microsoft.FSharp.Core.FSharpFunc<byte, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.ByteToStringWrapper1(next);
            }
        }
        /// <summary>
        /// Stateless string identity closure.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc15 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc15() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Final byte stage for the three-byte chain headed by ByteByteByteToStringWrapper1.
        /// </summary>
        [System.Serializable]
        internal class ByteToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<byte, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<byte, string> InnerFunc;
            internal ByteToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<byte, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(byte arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Applies one byte to InnerFunc and wraps the partial function in ByteToStringWrapper2.
        /// </summary>
        [System.Serializable]
        internal class ByteByteToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>> InnerFunc;
            internal ByteByteToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<byte, string> Invoke(byte arg) {
                Microsoft.FSharp.Core.FSharpFunc<byte, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.ByteToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Three-byte curried head. Supplying (10, 20, 30) passes each byte through
        /// ByteByteToStringWrapper2 and ByteToStringWrapper2 in order.
        /// </summary>
        [System.Serializable]
        internal class ByteByteByteToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>>> InnerFunc;
            internal ByteByteByteToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>> Invoke(byte arg) {
                Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.ByteByteToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Returns the given string reference unchanged.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc16 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc16() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Last byte stage of the four-byte chain; the fourth byte goes straight to InnerFunc.
        /// </summary>
        [System.Serializable]
        internal class ByteToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<byte, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<byte, string> InnerFunc;
            internal ByteToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<byte, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(byte arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Takes one byte, applies InnerFunc, and returns ByteToStringWrapper3 around the result.
        /// </summary>
        [System.Serializable]
        internal class ByteByteToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>> InnerFunc;
            internal ByteByteToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<byte, string> Invoke(byte arg) {
                Microsoft.FSharp.Core.FSharpFunc<byte, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.ByteToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Three-byte stage inside the four-byte chain; it produces ByteByteToStringWrapper3.
        /// </summary>
        [System.Serializable]
        internal class ByteByteByteToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>>> InnerFunc;
            internal ByteByteByteToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>> Invoke(byte arg) {
                Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.ByteByteToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Four-byte curried head. Four successive Invoke calls reach ByteToStringWrapper3, and the
        /// last one yields the string.
        /// </summary>
        [System.Serializable]
        internal class ByteByteByteByteToStringWrapper : Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>>>> InnerFunc;
            internal ByteByteByteByteToStringWrapper(Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>>> Invoke(byte arg) {
                Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, Microsoft.FSharp.Core.FSharpFunc<byte, string>>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.ByteByteByteToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Pass-through of its string argument with no formatting.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc17 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc17() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Identity closure over string; repeated calls with the same input return the same
        /// reference.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc18 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc18() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Forwards one short, the 16-bit signed value, to InnerFunc unchanged.
        /// </summary>
        [System.Serializable]
        internal class ShortToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<short, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<short, string> InnerFunc;
            internal ShortToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<short, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(short arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-short stage: the first short is applied now, and ShortToStringWrapper1 waits for the
        /// second.
        /// </summary>
        [System.Serializable]
        internal class ShortShortToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>> InnerFunc;
            internal ShortShortToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<short, string> Invoke(short arg) {
                Microsoft.FSharp.Core.FSharpFunc<short, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.ShortToStringWrapper1(next);
            }
        }
        /// <summary>
        /// Returns its input unchanged; it holds no captured state.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc19 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc19() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Final short stage for ShortShortShortToStringWrapper1's chain.
        /// </summary>
        [System.Serializable]
        internal class ShortToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<short, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<short, string> InnerFunc;
            internal ShortToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<short, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(short arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Applies one short and wraps InnerFunc's partial result in ShortToStringWrapper2.
        /// </summary>
        [System.Serializable]
        internal class ShortShortToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>> InnerFunc;
            internal ShortShortToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<short, string> Invoke(short arg) {
                Microsoft.FSharp.Core.FSharpFunc<short, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.ShortToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Three-short curried head. Each argument peels one layer, going through
        /// ShortShortToStringWrapper2 and then ShortToStringWrapper2.
        /// </summary>
        [System.Serializable]
        internal class ShortShortShortToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>>> InnerFunc;
            internal ShortShortShortToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>> Invoke(short arg) {
                Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.ShortShortToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Identity string closure; the body does no formatting for any numeric type.
        /// </summary>
        [System.Serializable]
        internal class Short4FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal Short4FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Last short stage of the four-short chain; the value goes straight through.
        /// </summary>
        [System.Serializable]
        internal class ShortToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<short, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<short, string> InnerFunc;
            internal ShortToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<short, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(short arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Takes one short and returns ShortToStringWrapper3 around InnerFunc's partial result.
        /// </summary>
        [System.Serializable]
        internal class ShortShortToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>> InnerFunc;
            internal ShortShortToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<short, string> Invoke(short arg) {
                Microsoft.FSharp.Core.FSharpFunc<short, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.ShortToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Three-short stage of the four-short chain; the next object is
        /// ShortShortToStringWrapper3.
        /// </summary>
        [System.Serializable]
        internal class ShortShortShortToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>>> InnerFunc;
            internal ShortShortShortToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>> Invoke(short arg) {
                Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.ShortShortToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Four-short curried head. Supplying (1, 2, 3, 4) builds three more wrappers and calls the
        /// inner stages four times in total.
        /// </summary>
        [System.Serializable]
        internal class ShortShortShortShortToStringWrapper : Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>>>> InnerFunc;
            internal ShortShortShortShortToStringWrapper(Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>>> Invoke(short arg) {
                Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, Microsoft.FSharp.Core.FSharpFunc<short, string>>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.ShortShortShortToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Pass-through string function with no state.
        /// </summary>
        [System.Serializable]
        internal class UShort1FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal UShort1FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Another identity over string; input and output are the same reference.
        /// </summary>
        [System.Serializable]
        internal class UShort2FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal UShort2FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Forwards one ushort, 0 to 65535, to InnerFunc and returns its string.
        /// </summary>
        [System.Serializable]
        internal class UShortToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<ushort, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<ushort, string> InnerFunc;
            internal UShortToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<ushort, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(ushort arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-ushort stage: applies the first value and returns UShortToStringWrapper1.
        /// </summary>
        [System.Serializable]
        internal class UShortUShortToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>> InnerFunc;
            internal UShortUShortToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<ushort, string> Invoke(ushort arg) {
                Microsoft.FSharp.Core.FSharpFunc<ushort, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.UShortToStringWrapper1(next);
            }
        }
        /// <summary>
        /// Hands the string back as received.
        /// </summary>
        [System.Serializable]
        internal class UShort3FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal UShort3FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Final ushort stage for the three-ushort chain headed by
        /// UShortUShortUShortToStringWrapper1.
        /// </summary>
        [System.Serializable]
        internal class UShortToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<ushort, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<ushort, string> InnerFunc;
            internal UShortToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<ushort, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(ushort arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Applies one ushort and wraps the remaining function in UShortToStringWrapper2.
        /// </summary>
        [System.Serializable]
        internal class UShortUShortToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>> InnerFunc;
            internal UShortUShortToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<ushort, string> Invoke(ushort arg) {
                Microsoft.FSharp.Core.FSharpFunc<ushort, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.UShortToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Three-ushort curried head, whose next stage is UShortUShortToStringWrapper2.
        /// </summary>
        [System.Serializable]
        internal class UShortUShortUShortToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>>> InnerFunc;
            internal UShortUShortUShortToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>> Invoke(ushort arg) {
                Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.UShortUShortToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Identity closure; the string passes through unchanged.
        /// </summary>
        [System.Serializable]
        internal class UShort4FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal UShort4FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Last ushort stage of the four-ushort chain.
        /// </summary>
        [System.Serializable]
        internal class UShortToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<ushort, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<ushort, string> InnerFunc;
            internal UShortToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<ushort, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(ushort arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Takes one ushort and returns UShortToStringWrapper3 for the next.
        /// </summary>
        [System.Serializable]
        internal class UShortUShortToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>> InnerFunc;
            internal UShortUShortToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<ushort, string> Invoke(ushort arg) {
                Microsoft.FSharp.Core.FSharpFunc<ushort, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.UShortToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Three-ushort stage inside the four-ushort chain; it produces
        /// UShortUShortToStringWrapper3.
        /// </summary>
        [System.Serializable]
        internal class UShortUShortUShortToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>>> InnerFunc;
            internal UShortUShortUShortToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>> Invoke(ushort arg) {
                Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.UShortUShortToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Four-ushort curried head. Each Invoke consumes one value until UShortToStringWrapper3
        /// returns the final string.
        /// </summary>
        [System.Serializable]
        internal class UShortUShortUShortUShortToStringWrapper : Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>>>> InnerFunc;
            internal UShortUShortUShortUShortToStringWrapper(Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>>> Invoke(ushort arg) {
                Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, Microsoft.FSharp.Core.FSharpFunc<ushort, string>>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.UShortUShortUShortToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Returns its argument unchanged; despite its name, it does no formatting.
        /// </summary>
        [System.Serializable]
        internal class IntVector1FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IntVector1FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Pass-through string closure.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc26 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc26() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Final int stage for IntIntToStringWrapper4; the int goes straight to InnerFunc.
        /// </summary>
        [System.Serializable]
        internal class IntToStringWrapper4 : Microsoft.FSharp.Core.FSharpFunc<int, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, string> InnerFunc;
            internal IntToStringWrapper4(Microsoft.FSharp.Core.FSharpFunc<int, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(int arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-int stage: applies the first int and returns IntToStringWrapper4 for the second.
        /// </summary>
        [System.Serializable]
        internal class IntIntToStringWrapper4 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> InnerFunc;
            internal IntIntToStringWrapper4(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.IntToStringWrapper4(next);
            }
        }
        /// <summary>
        /// Identity over string with no side effects.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc27 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc27() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Last int stage of the three-int chain headed by IntIntIntToStringWrapper3.
        /// </summary>
        [System.Serializable]
        internal class IntToStringWrapper5 : Microsoft.FSharp.Core.FSharpFunc<int, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, string> InnerFunc;
            internal IntToStringWrapper5(Microsoft.FSharp.Core.FSharpFunc<int, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(int arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Takes one int and wraps InnerFunc's partial result in IntToStringWrapper5.
        /// </summary>
        [System.Serializable]
        internal class IntIntToStringWrapper5 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> InnerFunc;
            internal IntIntToStringWrapper5(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.IntToStringWrapper5(next);
            }
        }
        /// <summary>
        /// Three-int curried head. For (4, 5, 6) it allocates IntIntToStringWrapper5 and
        /// IntToStringWrapper5 and calls the inner stages three times.
        /// </summary>
        [System.Serializable]
        internal class IntIntIntToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> InnerFunc;
            internal IntIntIntToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.IntIntToStringWrapper5(next);
            }
        }
        /// <summary>
        /// Returns x untouched.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc28 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc28() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Final stage of the four-int chain headed by IntIntIntIntToStringWrapper.
        /// </summary>
        [System.Serializable]
        internal class IntToStringWrapper6 : Microsoft.FSharp.Core.FSharpFunc<int, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, string> InnerFunc;
            internal IntToStringWrapper6(Microsoft.FSharp.Core.FSharpFunc<int, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(int arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Applies one int and returns IntToStringWrapper6 around the result.
        /// </summary>
        [System.Serializable]
        internal class IntIntToStringWrapper6 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> InnerFunc;
            internal IntIntToStringWrapper6(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.IntToStringWrapper6(next);
            }
        }
        /// <summary>
        /// Three-int stage of the four-int chain, leading to IntIntToStringWrapper6.
        /// </summary>
        [System.Serializable]
        internal class IntIntIntToStringWrapper4 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> InnerFunc;
            internal IntIntIntToStringWrapper4(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.IntIntToStringWrapper6(next);
            }
        }
        /// <summary>
        /// Four-int curried head. Four calls walk down to IntToStringWrapper6, and each int reaches
        /// the matching inner stage in order.
        /// </summary>
        [System.Serializable]
        internal class IntIntIntIntToStringWrapper : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>> InnerFunc;
            internal IntIntIntIntToStringWrapper(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> Invoke(int arg) {
                Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.IntIntIntToStringWrapper4(next);
            }
        }
        /// <summary>
        /// Identity closure over string.
        /// </summary>
        [System.Serializable]
        internal class UInt1FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal UInt1FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// String pass-through that keeps no state.
        /// </summary>
        [System.Serializable]
        internal class UInt2FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal UInt2FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Forwards one uint, 0 to 4294967295, to InnerFunc and returns the string.
        /// </summary>
        [System.Serializable]
        internal class UIntToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<uint, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<uint, string> InnerFunc;
            internal UIntToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<uint, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(uint arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-uint stage: applies the first value and returns UIntToStringWrapper1.
        /// </summary>
        [System.Serializable]
        internal class UIntUIntToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>> InnerFunc;
            internal UIntUIntToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<uint, string> Invoke(uint arg) {
                Microsoft.FSharp.Core.FSharpFunc<uint, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.UIntToStringWrapper1(next);
            }
        }
        /// <summary>
        /// Returns its input string reference as is.
        /// </summary>
        [System.Serializable]
        internal class UInt3FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal UInt3FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Final uint stage for the three-uint chain headed by UIntUIntUIntToStringWrapper1.
        /// </summary>
        [System.Serializable]
        internal class UIntToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<uint, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<uint, string> InnerFunc;
            internal UIntToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<uint, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(uint arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Applies one uint and wraps the remaining function in UIntToStringWrapper2.
        /// </summary>
        [System.Serializable]
        internal class UIntUIntToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>> InnerFunc;
            internal UIntUIntToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<uint, string> Invoke(uint arg) {
                Microsoft.FSharp.Core.FSharpFunc<uint, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.UIntToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Three-uint curried head, whose next stage is UIntUIntToStringWrapper2.
        /// </summary>
        [System.Serializable]
        internal class UIntUIntUIntToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>>> InnerFunc;
            internal UIntUIntUIntToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>> Invoke(uint arg) {
                Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.UIntUIntToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Identity continuation for string values.
        /// </summary>
        [System.Serializable]
        internal class UInt4FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal UInt4FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Last uint stage of the four-uint chain.
        /// </summary>
        [System.Serializable]
        internal class UIntToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<uint, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<uint, string> InnerFunc;
            internal UIntToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<uint, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(uint arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Takes one uint and returns UIntToStringWrapper3 for the next argument.
        /// </summary>
        [System.Serializable]
        internal class UIntUIntToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>> InnerFunc;
            internal UIntUIntToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<uint, string> Invoke(uint arg) {
                Microsoft.FSharp.Core.FSharpFunc<uint, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.UIntToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Three-uint stage inside the four-uint chain; it produces UIntUIntToStringWrapper3.
        /// </summary>
        [System.Serializable]
        internal class UIntUIntUIntToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>>> InnerFunc;
            internal UIntUIntUIntToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>> Invoke(uint arg) {
                Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.UIntUIntToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Four-uint curried head. Each call consumes one uint until UIntToStringWrapper3 returns
        /// the string.
        /// </summary>
        [System.Serializable]
        internal class UIntUIntUIntUIntToStringWrapper : Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>>>> InnerFunc;
            internal UIntUIntUIntUIntToStringWrapper(Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>>> Invoke(uint arg) {
                Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<uint, string>>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.UIntUIntUIntToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Returns the string it is given; no formatting happens here.
        /// </summary>
        [System.Serializable]
        internal class Long1FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal Long1FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Another stateless identity over string.
        /// </summary>
        [System.Serializable]
        internal class Long2FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal Long2FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Forwards one 64-bit long to InnerFunc; the value reaches it without truncation.
        /// </summary>
        [System.Serializable]
        internal class LongToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<long, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<long, string> InnerFunc;
            internal LongToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<long, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(long arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-long stage: applies the first long and returns LongToStringWrapper1 for the second.
        /// </summary>
        [System.Serializable]
        internal class LongLongToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<long, Microsoft.FSharp.Core.FSharpFunc<long, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<long, Microsoft.FSharp.Core.FSharpFunc<long, string>> InnerFunc;
            internal LongLongToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<long, Microsoft.FSharp.Core.FSharpFunc<long, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<long, string> Invoke(long arg) {
                Microsoft.FSharp.Core.FSharpFunc<long, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.LongToStringWrapper1(next);
            }
        }
        /// <summary>
        /// Identity string closure.
        /// </summary>
        [System.Serializable]
        internal class ULong1FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal ULong1FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Pass-through of its string argument.
        /// </summary>
        [System.Serializable]
        internal class ULong2FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal ULong2FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Forwards one ulong to InnerFunc and returns the string it produces.
        /// </summary>
        [System.Serializable]
        internal class ULongToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<ulong, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<ulong, string> InnerFunc;
            internal ULongToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<ulong, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(ulong arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-ulong stage: the first value is applied now, and ULongToStringWrapper1 takes the
        /// second.
        /// </summary>
        [System.Serializable]
        internal class ULongULongToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<ulong, Microsoft.FSharp.Core.FSharpFunc<ulong, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<ulong, Microsoft.FSharp.Core.FSharpFunc<ulong, string>> InnerFunc;
            internal ULongULongToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<ulong, Microsoft.FSharp.Core.FSharpFunc<ulong, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<ulong, string> Invoke(ulong arg) {
                Microsoft.FSharp.Core.FSharpFunc<ulong, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.ULongToStringWrapper1(next);
            }
        }
        /// <summary>
        /// Returns its input as is.
        /// </summary>
        [System.Serializable]
        internal class Float1FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal Float1FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Identity closure over string.
        /// </summary>
        [System.Serializable]
        internal class Float2FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal Float2FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// In C#, float is the 32-bit System.Single, so the value keeps single precision; nothing
        /// in this chain widens it to double.
        /// </summary>
        [System.Serializable]
        internal class FloatToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<float, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<float, string> InnerFunc;
            internal FloatToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<float, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(float arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-float stage: applies the first value and returns FloatToStringWrapper1 for the
        /// second.
        /// </summary>
        [System.Serializable]
        internal class FloatFloatToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>> InnerFunc;
            internal FloatFloatToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<float, string> Invoke(float arg) {
                Microsoft.FSharp.Core.FSharpFunc<float, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.FloatToStringWrapper1(next);
            }
        }
        /// <summary>
        /// String pass-through with no captured fields.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc39 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc39() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Final float stage of the three-float chain headed by FloatFloatFloatToStringWrapper1.
        /// </summary>
        [System.Serializable]
        internal class FloatToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<float, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<float, string> InnerFunc;
            internal FloatToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<float, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(float arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Applies one float and wraps InnerFunc's partial result in FloatToStringWrapper2.
        /// </summary>
        [System.Serializable]
        internal class FloatFloatToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>> InnerFunc;
            internal FloatFloatToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<float, string> Invoke(float arg) {
                Microsoft.FSharp.Core.FSharpFunc<float, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.FloatToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Three-float curried head. Supplying (1.5f, 2.5f, 3.5f) passes each value through
        /// FloatFloatToStringWrapper2 and then FloatToStringWrapper2.
        /// </summary>
        [System.Serializable]
        internal class FloatFloatFloatToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>>> InnerFunc;
            internal FloatFloatFloatToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>> Invoke(float arg) {
                Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.FloatFloatToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Returns x unchanged.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc40 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc40() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Last float stage of the four-float chain.
        /// </summary>
        [System.Serializable]
        internal class FloatToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<float, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<float, string> InnerFunc;
            internal FloatToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<float, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(float arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Takes one float and returns FloatToStringWrapper3 around the result.
        /// </summary>
        [System.Serializable]
        internal class FloatFloatToStringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>> InnerFunc;
            internal FloatFloatToStringWrapper3(Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<float, string> Invoke(float arg) {
                Microsoft.FSharp.Core.FSharpFunc<float, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.FloatToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Three-float stage inside the four-float chain; it produces FloatFloatToStringWrapper3.
        /// </summary>
        [System.Serializable]
        internal class FloatFloatFloatToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>>> InnerFunc;
            internal FloatFloatFloatToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>> Invoke(float arg) {
                Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.FloatFloatToStringWrapper3(next);
            }
        }
        /// <summary>
        /// Four-float curried head. Four Invoke calls reach FloatToStringWrapper3; NaN and
        /// infinities are passed along like any other value.
        /// </summary>
        [System.Serializable]
        internal class FloatFloatFloatFloatToStringWrapper : Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>>>> InnerFunc;
            internal FloatFloatFloatFloatToStringWrapper(Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>>>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>>> Invoke(float arg) {
                Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, Microsoft.FSharp.Core.FSharpFunc<float, string>>> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.FloatFloatFloatToStringWrapper2(next);
            }
        }
        /// <summary>
        /// Identity over string.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc41 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc41() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Returns its string argument as the same reference.
        /// </summary>
        [System.Serializable]
        internal class IdentityStringFunc42 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal IdentityStringFunc42() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Forwards one 64-bit double to InnerFunc and returns the string.
        /// </summary>
        [System.Serializable]
        internal class DoubleToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<double, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<double, string> InnerFunc;
            internal DoubleToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<double, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(double arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Two-double stage: applies the first value and returns DoubleToStringWrapper1.
        /// </summary>
        [System.Serializable]
        internal class DoubleDoubleToStringWrapper1 : Microsoft.FSharp.Core.FSharpFunc<double, Microsoft.FSharp.Core.FSharpFunc<double, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<double, Microsoft.FSharp.Core.FSharpFunc<double, string>> InnerFunc;
            internal DoubleDoubleToStringWrapper1(Microsoft.FSharp.Core.FSharpFunc<double, Microsoft.FSharp.Core.FSharpFunc<double, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<double, string> Invoke(double arg) {
                Microsoft.FSharp.Core.FSharpFunc<double, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.DoubleToStringWrapper1(next);
            }
        }
        /// <summary>
        /// Pass-through string function; the name mentions numeric types, but the body touches only
        /// the string.
        /// </summary>
        [System.Serializable]
        internal class UInt32AndFloat32FormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal UInt32AndFloat32FormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Final float stage for UIntFloatToStringWrapper; the float goes straight through.
        /// </summary>
        [System.Serializable]
        internal class FloatToStringWrapper4 : Microsoft.FSharp.Core.FSharpFunc<float, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<float, string> InnerFunc;
            internal FloatToStringWrapper4(Microsoft.FSharp.Core.FSharpFunc<float, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(float arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Mixed-type curried stage: a uint first, then a float. The uint is applied to InnerFunc
        /// and the float-taking remainder is wrapped in FloatToStringWrapper4.
        /// </summary>
        [System.Serializable]
        internal class UIntFloatToStringWrapper : Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<float, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<float, string>> InnerFunc;
            internal UIntFloatToStringWrapper(Microsoft.FSharp.Core.FSharpFunc<uint, Microsoft.FSharp.Core.FSharpFunc<float, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<float, string> Invoke(uint arg) {
                Microsoft.FSharp.Core.FSharpFunc<float, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.FloatToStringWrapper4(next);
            }
        }
        /// <summary>
        /// Identity closure; the string returned is the one received.
        /// </summary>
        [System.Serializable]
        internal class UInt64AndFloatFormatIdentity : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            internal UInt64AndFloatFormatIdentity() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        /// <summary>
        /// Final double stage for ULongDoubleToStringWrapper.
        /// </summary>
        [System.Serializable]
        internal class DoubleToStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<double, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<double, string> InnerFunc;
            internal DoubleToStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<double, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override string Invoke(double arg) {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Mixed-type curried stage: a ulong first, then a double. Applying (5UL, 0.25) calls
        /// InnerFunc with 5 and then gives 0.25 to the function it returned, through
        /// DoubleToStringWrapper2.
        /// </summary>
        [System.Serializable]
        internal class ULongDoubleToStringWrapper : Microsoft.FSharp.Core.FSharpFunc<ulong, Microsoft.FSharp.Core.FSharpFunc<double, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState.Never))]
            public Microsoft.FSharp.Core.FSharpFunc<ulong, Microsoft.FSharp.Core.FSharpFunc<double, string>> InnerFunc;
            internal ULongDoubleToStringWrapper(Microsoft.FSharp.Core.FSharpFunc<ulong, Microsoft.FSharp.Core.FSharpFunc<double, string>> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<double, string> Invoke(ulong arg) {
                Microsoft.FSharp.Core.FSharpFunc<double, string> next = this.InnerFunc.Invoke(arg);
                return new SourceComparers.DoubleToStringWrapper2(next);
            }
        }
    }
}
#pragma warning restore 1591
