/*
 * Defines two closed choice types for kernel configuration, plus a scoped symbol table and the
 * function objects it needs. SharedMemConfig and CacheConfig keep one shared instance per case,
 * identified by an integer tag; equality, hashing and ordering go through that tag, and each type
 * maps its tag onto the matching driver enum. SymbolTable<T> keeps an immutable list of
 * dictionaries with the innermost scope at its head. IncreaseScope pushes a fresh dictionary,
 * DecreaseScope pops it, writes go into the head, and lookups search from the head outward, so
 * inner names shadow outer ones. The internal FSharpFunc subclasses supply the predicates, error
 * throwers and printers that the table passes to F# list and printf functions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea.CUDA
{
    public static partial class Common
    {
        #region SharedMemConfig

        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public partial class SharedMemConfig : IStructuralEquatable, IEquatable<SharedMemConfig>, IComparable<SharedMemConfig>, IStructuralComparable, IComparable
        {
            /// <summary>
            /// Case number: 0 is the default bank size, 1 is four-byte, 2 is eight-byte. The
            /// internal constructor does not check the range.
            /// </summary>
            internal readonly int _tag;
            /// <summary>
            /// One instance per case, so each case property always hands back the same object.
            /// </summary>
            internal static readonly Common.SharedMemConfig _unique_DefaultBankSize = new Common.SharedMemConfig(0);
            internal static readonly Common.SharedMemConfig _unique_FourByteBankSize = new Common.SharedMemConfig(1);
            internal static readonly Common.SharedMemConfig _unique_EightByteBankSize = new Common.SharedMemConfig(2);

            internal SharedMemConfig(int _tag)
            {
                this._tag = _tag;
            }

            public static Common.SharedMemConfig DefaultBankSize { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_DefaultBankSize; } }

            public static Common.SharedMemConfig FourByteBankSize { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get { return _unique_FourByteBankSize; } }

            public static Common.SharedMemConfig EightByteBankSize { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get { return _unique_EightByteBankSize; } }

            public int Tag { get { return _tag; } }

            public int CompareTo(Common.SharedMemConfig obj)
            {
                // A null argument sorts before this instance. Otherwise ordering follows the tags,
                // giving DefaultBankSize < FourByteBankSize < EightByteBankSize.
                return obj == null ? 1 : _tag.CompareTo(obj._tag);
            }

            public int CompareTo(object obj)
            {
                // The cast throws InvalidCastException for an object of another type; null passes
                // through and yields 1.
                return CompareTo((Common.SharedMemConfig)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                // comp is ignored; ordering is by tag, as in the typed overload.
                return CompareTo((Common.SharedMemConfig)obj);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                return Equals(obj);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // The tag itself is the hash, giving 0, 1 and 2 for the three cases.
                return _tag;
            }

            public sealed override int GetHashCode()
            {
                return _tag;
            }

            public CUDAInterop.CUsharedconfig_enum Enum
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { 
                    // Checks for tag 2, then tag 1, and falls back to the default bank size for
                    // any other tag, including 0.
                    return (this.Tag) == 2 ? CUDAInterop.CUsharedconfig_enum.CU_SHARED_MEM_CONFIG_EIGHT_BYTE_BANK_SIZE : (this.Tag) == 1 ? CUDAInterop.CUsharedconfig_enum.CU_SHARED_MEM_CONFIG_FOUR_BYTE_BANK_SIZE : CUDAInterop.CUsharedconfig_enum.CU_SHARED_MEM_CONFIG_DEFAULT_BANK_SIZE;}
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(Common.SharedMemConfig obj) 
            {   
                // The same instance, or an instance with the same tag, counts as equal; null is
                // unequal.
                return (this == obj) ||
                       (obj != null && this._tag == obj._tag);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override sealed bool Equals(object obj)
            {
                var a = obj as Common.SharedMemConfig;
                // Objects of other types, and null, compare unequal rather than throwing.
                return a != null && Equals(a);
            }
                
        }

        /// <summary>
        /// The kernel's preference between shared memory and L1 cache.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class CacheConfig : IEquatable<CacheConfig>
        {
            /// <summary>
            /// Case number 0 to 3, in the order PreferNone, PreferShared, PreferL1, PreferEqual.
            /// Enum casts the tag directly, so this order must match the driver enum's order.
            /// </summary>
            internal readonly int _tag;
            internal static readonly Common.CacheConfig _unique_PreferNone = new Common.CacheConfig(0);
            internal static readonly Common.CacheConfig _unique_PreferShared = new Common.CacheConfig(1);
            internal static readonly Common.CacheConfig _unique_PreferL1 = new Common.CacheConfig(2);
            internal static readonly Common.CacheConfig _unique_PreferEqual = new Common.CacheConfig(3);

            internal CacheConfig(int _tag)
            {
                this._tag = _tag;
            }

            public static Common.CacheConfig PreferNone { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_PreferNone; } }

            public static Common.CacheConfig PreferShared { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get { return _unique_PreferShared; } }

            public static Common.CacheConfig PreferL1 { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get { return _unique_PreferL1; } }

            public static Common.CacheConfig PreferEqual { [CompilationMapping(SourceConstructFlags.UnionCase, 3)] get { return _unique_PreferEqual; } }

            public int Tag { get { return _tag; } }

            /// <summary>The driver's cache preference of the same order as the cases.</summary>
            public CUDAInterop.CUfunc_cache_enum Enum
            {
                get { return (CUDAInterop.CUfunc_cache_enum)_tag; }
            }

            public bool Equals(Common.CacheConfig obj)
            {
                // Equality is purely by tag, with no reference shortcut; null is unequal.
                return obj != null && _tag == obj._tag;
            }

            public override bool Equals(object obj)
            {
                // as yields null for objects of other types, which the typed overload treats as
                // unequal.
                return Equals(obj as Common.CacheConfig);
            }

            public override int GetHashCode()
            {
                return _tag;
            }
        }

        #endregion

        #region SymbolTable

        [Serializable]
        public class SymbolTable<T>
        {
            /// <summary>
            /// The head is the innermost scope. An empty list means no scope is open, and writes
            /// through the indexer then throw.
            /// </summary>
            internal FSharpList<Dictionary<string, T>> scopeStack;

            public SymbolTable()
            {
                // The table starts with no scope, so IncreaseScope must run before the first write
                // through the indexer.
                this.scopeStack = FSharpList<Dictionary<string, T>>.Empty;
            }

            public bool IsEmpty
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { 
                    return this.scopeStack.IsEmpty;}
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool HasSymbol(string name)
            {
                // True if any open scope holds the name, at whatever depth.
                return ListModule.Exists<Dictionary<string, T>>(new ContainsKeyPredicate<T>(name), this.scopeStack);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FSharpOption<T> TryGetSymbol(string name)
            {
                // TryFind returns the first match from the head, so the innermost scope defining
                // the name wins. With scopes [{x:1}, {x:2}], looking up x gives 1.
                FSharpOption<Dictionary<string, T>> scope = ListModule.TryFind<Dictionary<string, T>>(new FindKeyPredicate<T>(name), this.scopeStack);

                // A null option is F#'s None. This holds both for the TryFind result here and for
                // the value returned when no scope has the name.
                if (scope != null)
                {
                    var dict = scope.Value;
                    return FSharpOption<T>.Some(dict[name]);
                }
                else
                    return null;
            }

            public T this[string name]
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<T> symbol = TryGetSymbol(name);
                    if (symbol != null)
                    {
                        return symbol.Value;
                    }
                    // A missing name throws an Exception whose message is built from the "Symbol
                    // [%s] not found." format. ThrowingStringFunc does the throwing, so this line
                    // never returns normally.
                    return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new ThrowingStringFunc<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>("Symbol [%s] not found.")).Invoke(name);
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { 
                    var scopes = this.scopeStack;
                    // TailOrNull is null only for the empty list, so this tests that at least one
                    // scope is open.
                    if (scopes.TailOrNull != null)
                    {
                        // Writes only to the innermost scope, adding or overwriting there. An
                        // outer binding of the same name stays in place and is shadowed until this
                        // scope is popped.
                        scopes.HeadOrDefault[name] = value;
                    }
                    else
                    {
                        // With no open scope, the write throws through ThrowingUnitFunc instead of
                        // being dropped.
                        PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new ThrowingUnitFunc(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>("Internal Error uninitialized Table [%s]")).Invoke(name);
                    }
                
                }
            }

            /// <summary>
            /// Exposes the live dictionaries, so changes made through them affect the table's
            /// lookups.
            /// </summary>
            public FSharpList<Dictionary<string, T>> Scopes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.scopeStack;}
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void IncreaseScope()
            {
                // Cons builds a new list, so lists obtained earlier from Scopes keep their old
                // shape.
                this.scopeStack = FSharpList<Dictionary<string, T>>.Cons(new Dictionary<string, T>(), this.scopeStack);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DecreaseScope()
            {
                var scopes = this.scopeStack;
                // Popping discards the innermost dictionary and every symbol written to it.
                // Closing more scopes than were opened throws.
                if (scopes.TailOrNull != null)
                {
                    var tail = scopes.TailOrNull;
                    this.scopeStack = tail;
                }
                else
                {
                    throw new Exception("Internal Error, closing the un-existent scope");
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Dump()
            {
                PrintfModule.PrintFormatLineToTextWriter<Unit>(Console.Out, new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>("------- Context start ------  "));
                // The scope count, used both for the header and as the base for the number each
                // scope is printed with.
                var i = this.scopeStack.Length;

                // The format's own trailing newline plus the one the line writer adds leaves a
                // blank line after the count.
                PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, Unit>>(Console.Out,
                    new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>("scope reached ElemCount %d \n"))
                        .Invoke(i);

                FSharpList<Dictionary<string, T>> scopes = this.scopeStack;
                
                // IterateIndexed walks from the head with indices counting up from 0, and
                // ScopeDumper passes depth minus index. With three scopes, the innermost is
                // labelled 3 and the outermost 1.
                ListModule.IterateIndexed<Dictionary<string, T>>(new ScopeDumper<T>(i), scopes);

                PrintfModule.PrintFormatLineToTextWriter<Unit>(Console.Out, new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>("------- Context end ------  "));
            }
        }

        /// <summary>
        /// Adapts a key test into an F# function for ListModule.Exists.
        /// </summary>
        [Serializable]
        internal class ContainsKeyPredicate<T> : FSharpFunc<Dictionary<string, T>, bool>
        {
            public string name;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ContainsKeyPredicate(string name)
            {
                this.name = name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool Invoke(Dictionary<string, T> dict)
            {
                return dict.ContainsKey(this.name);
            }
        }

        /// <summary>
        /// Same key test as ContainsKeyPredicate, used with ListModule.TryFind to locate the scope
        /// that holds the name.
        /// </summary>
        [Serializable]
        internal class FindKeyPredicate<T> : FSharpFunc<Dictionary<string, T>, bool>
        {
            public string name;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FindKeyPredicate(string name)
            {
                this.name = name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool Invoke(Dictionary<string, T> dict)
            {
                return dict.ContainsKey(this.name);
            }
        }

        /// <summary>
        /// Final step for the formatted error message. It throws, so its declared T result is never
        /// produced.
        /// </summary>
        [Serializable]
        internal class ThrowingStringFunc<T> : FSharpFunc<string, T>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ThrowingStringFunc()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override T Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Unit-returning counterpart of ThrowingStringFunc, used by the indexer's setter.
        /// </summary>
        [Serializable]
        internal class ThrowingUnitFunc : FSharpFunc<string, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ThrowingUnitFunc()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Innermost link of the forwarding chain: it takes the value string and calls the
        /// printer's last stage.
        /// </summary>
        [Serializable]
        internal class ForwardingUnitFunc : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> wrappedFunc;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ForwardingUnitFunc(FSharpFunc<string, Unit> wrappedFunc)
            {
                this.wrappedFunc = wrappedFunc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(string value)
            {
                return this.wrappedFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Wraps the function left once the key is applied, so the value string goes through
        /// ForwardingUnitFunc.
        /// </summary>
        [Serializable]
        internal class ForwardingCurriedFunc : FSharpFunc<string, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, Unit>> wrappedFunc;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ForwardingCurriedFunc(FSharpFunc<string, FSharpFunc<string, Unit>> wrappedFunc)
            {
                this.wrappedFunc = wrappedFunc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, Unit> Invoke(string value)
            {
                FSharpFunc<string, Unit> next = this.wrappedFunc.Invoke(value);
                return new ForwardingUnitFunc(next);
            }
        }

        /// <summary>
        /// Outer link of the chain; applying the index yields a ForwardingCurriedFunc.
        /// </summary>
        [Serializable]
        internal class ForwardingIntFunc : FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, Unit>>> wrappedFunc;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ForwardingIntFunc(FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, Unit>>> wrappedFunc)
            {
                this.wrappedFunc = wrappedFunc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, Unit>> Invoke(int value)
            {
                FSharpFunc<string, FSharpFunc<string, Unit>> next = this.wrappedFunc.Invoke(value);
                return new ForwardingCurriedFunc(next); 
            }
        }

        [Serializable]
        internal class EntryPrinter<T> : FSharpFunc<KeyValuePair<string, T>, Unit>
        {
            /// <summary>
            /// The number printed in front of each entry of one scope.
            /// </summary>
            public int index;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal EntryPrinter(int index)
            {
                this.index = index;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(KeyValuePair<string, T> pair)
            {
                var printer = 
                    PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, Unit>>>>(Console.Out,
                        new PrintfFormat<
                                FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, Unit>>>
                                ,TextWriter,Unit,Unit,Tuple<int, string, string>>("%d : {%s => %s}"));
                var forwarder = new ForwardingIntFunc(printer);
                var position = this.index;
                var key = pair.Key;
                var value = pair.Value;
                // InvokeFast applies the index, key and value in one call, with the value turned
                // into text by ToString. For index 3, key x and value 1, the line reads "3 : {x =>
                // 1}".
                return FSharpFunc<int, string>.InvokeFast<string, Unit>(forwarder, position, key, value.ToString());
            }
        }

        [Serializable]
        internal class ScopeDumper<T> : OptimizedClosures.FSharpFunc<int, Dictionary<string, T>, Unit>
        {
            /// <summary>
            /// The total scope count, from which each scope's list index is turned into its printed
            /// number.
            /// </summary>
            public int depth;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ScopeDumper(int depth)
            {
                this.depth = depth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(int i, Dictionary<string, T> dict)
            {
                Common.ForEachEntry<T>(depth - i, dict);
                // F#'s unit value is represented as null.
                return null;
            }
        }

        /// <summary>
        /// Builds a new dictionary with the same entries; values of reference type are shared with
        /// the source, not cloned.
        /// </summary>
        [Serializable]
        internal class DictionaryCopier<T> : FSharpFunc<Dictionary<string, T>, Dictionary<string, T>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DictionaryCopier()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Dictionary<string, T> Invoke(Dictionary<string, T> dict)
            {
                return new Dictionary<string, T>(dict);
            }
        }

        #endregion
    }
}
