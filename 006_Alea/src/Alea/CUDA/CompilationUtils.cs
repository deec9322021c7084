/*
 * Holds the outcomes of compiling and linking GPU code, plus the function wrappers that turn a
 * source location and an error or warning into text. CompileResult<T> is either an IR module with
 * its located warnings, or a located error with its cause. Nested debug views show those hidden
 * fields in the debugger. LinkResult<T> is either a PTX module with its text, or a link error; it
 * adds structural hashing, equality and option-style accessors. The formatter classes wrap curried
 * F# functions: applying a location returns a one-argument function over the error or warning, and
 * AppendWarning writes one such formatted line to a StringBuilder per call.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Microsoft.FSharp.Core;

using static Alea.CUDA.Common;

namespace Alea.CUDA
{
    public static partial class Compilation
    {
        public abstract partial class CompileResult<T> : IEquatable<CompileResult<T>>, System.Collections.IStructuralEquatable
        {
            /// <summary>
            /// Success case of a compile result: the IR module produced, paired with every warning,
            /// each tagged with the source location it refers to. The debugger shows it through
            /// SuccessDebugView instead of its hidden fields.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(Compilation.CompileResult<>.SuccessDebugView))]
            public class Success : CompileResult<T>
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly IRModule<T> IrModule;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly Tuple<SourceLocation, CompileWarning>[] Warnings2;

                /// <summary>
                /// The constructor is internal, so outside the assembly a Success comes only from
                /// code that builds results. Both arguments are stored as given, and the warning
                /// array is kept by reference, not copied.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                internal Success(IRModule<T> item1, Tuple<SourceLocation, CompileWarning>[] item2)
                {
                    IrModule = item1;
                    Warnings2 = item2;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public IRModule<T> Item1 { [MethodImpl(MethodImplOptions.NoInlining)] [DebuggerNonUserCode] get { return IrModule; } }

                /// <summary>
                /// Returns the stored array itself, so a caller that changes its elements changes
                /// what this result reports.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                public Tuple<SourceLocation, CompileWarning>[] Item2 { [MethodImpl(MethodImplOptions.NoInlining)] [DebuggerNonUserCode] get { return Warnings2; } }
            }

            /// <summary>
            /// Failure case: the location the error points to, the error itself, and the exception
            /// recorded with it. All three fields are read-only after construction.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(Compilation.CompileResult<>.FailureDebugView))]
            public class Failure : CompileResult<T>
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly SourceLocation Location;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly CompileError Error2;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly Exception Cause;

                /// <summary>
                /// Arguments are kept as given in item order, with no checks.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                internal Failure(SourceLocation item1, CompileError item2, Exception item3)
                {
                    Location = item1;
                    Error2 = item2;
                    Cause = item3;
                }

                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                [DebuggerNonUserCode]
                public SourceLocation Item1 { [MethodImpl(MethodImplOptions.NoInlining)] [DebuggerNonUserCode] get { return Location; } }

                [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
                [DebuggerNonUserCode]
                public CompileError Item2 { [MethodImpl(MethodImplOptions.NoInlining)] [DebuggerNonUserCode] get { return Error2; } }

                [CompilationMapping(SourceConstructFlags.Field, 1, 2)]
                [DebuggerNonUserCode]
                public Exception Item3 { [MethodImpl(MethodImplOptions.NoInlining)] [DebuggerNonUserCode] get { return Cause; } }
            }

            /// <summary>
            /// Proxy named by Success's DebuggerTypeProxy attribute; the debugger builds it from
            /// the Success being inspected and lists Item1 and Item2 in place of the hidden fields.
            /// </summary>
            [SpecialName]
            internal class SuccessDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Compilation.CompileResult<T>.Success SuccessValue;

                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                public SuccessDebugView(Compilation.CompileResult<T>.Success obj)
                {
                    SuccessValue = obj;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public IRModule<T> Item1 { [MethodImpl(MethodImplOptions.NoInlining)] [DebuggerNonUserCode] get { return SuccessValue.IrModule; } }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                public Tuple<SourceLocation, CompileWarning>[] Item2 { [MethodImpl(MethodImplOptions.NoInlining)] [DebuggerNonUserCode] get { return SuccessValue.Warnings2; } }
            }

            /// <summary>
            /// Proxy named by Failure's DebuggerTypeProxy attribute; it exposes location, error and
            /// cause as Item1 to Item3 while the fields stay hidden.
            /// </summary>
            [SpecialName]
            internal class FailureDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Compilation.CompileResult<T>.Failure FailureValue;

                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                public FailureDebugView(Compilation.CompileResult<T>.Failure obj)
                {
                    FailureValue = obj;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public SourceLocation Item1 { [MethodImpl(MethodImplOptions.NoInlining)] [DebuggerNonUserCode] get { return FailureValue.Location; } }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
                public CompileError Item2 { [MethodImpl(MethodImplOptions.NoInlining)] [DebuggerNonUserCode] get { return FailureValue.Error2; } }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 2)]
                public Exception Item3
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    [DebuggerNonUserCode]
                    get { return FailureValue.Cause; }
                }
            }
        }

        /// <summary>
        /// Adapter holding a one-argument function from compile error to text, forwarding each
        /// Invoke to it unchanged; ErrorFormatter returns it as the second stage of its curried
        /// call.
        /// </summary>
        [Serializable]
        internal class CompileErrorFormatter : FSharpFunc<CompileError, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<CompileError, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CompileErrorFormatter(FSharpFunc<CompileError, string> inner)
            {
                Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(CompileError error)
            {
                return Inner.Invoke(error);
            }
        }

        [Serializable]
        internal class ErrorFormatter : FSharpFunc<SourceLocation, FSharpFunc<CompileError, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<SourceLocation, FSharpFunc<CompileError, string>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ErrorFormatter(FSharpFunc<SourceLocation, FSharpFunc<CompileError, string>> inner)
            {
                Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<CompileError, string> Invoke(SourceLocation location)
            {
                // The location is fixed at this point; the returned wrapper can be applied to
                // several errors, and all of them share this location.
                FSharpFunc<CompileError, string> formatter = Inner.Invoke(location);
                return new CompileErrorFormatter(formatter);
            }
        }

        /// <summary>
        /// One line per warning, "%s %O" of its location and the warning, as for an error.
        /// </summary>
        internal static void AppendWarning(System.Text.StringBuilder txt, SourceLocation location, CompileWarning warning)
        {
            // Builds a printf format whose two holes take the location (%s) and the warning (%O,
            // printed through its object formatting), giving a curried function from location to
            // warning to string.
            var format = PrintfModule.PrintFormatToStringThen(new PrintfFormat<FSharpFunc<SourceLocation, FSharpFunc<CompileWarning, string>>, Unit, string, string, Tuple<SourceLocation, CompileWarning>>("%s %O"));
            // InvokeFast passes both arguments in one call: SourceLocationWarningFormatter applies
            // the location and wraps the result in CompileWarningFormatter, which then formats the
            // warning. AppendLine adds the text plus a line break, so each call yields exactly one
            // line.
            txt.AppendLine(FSharpFunc<SourceLocation, CompileWarning>.InvokeFast<string>(new SourceLocationWarningFormatter(format), location, warning));
        }

        /// <summary>
        /// Warning counterpart of CompileErrorFormatter: forwards each warning to the held function
        /// unchanged.
        /// </summary>
        [Serializable]
        internal class CompileWarningFormatter : FSharpFunc<CompileWarning, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<CompileWarning, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CompileWarningFormatter(FSharpFunc<CompileWarning, string> inner)
            {
                Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(CompileWarning warning)
            {
                return Inner.Invoke(warning);
            }
        }

        /// <summary>
        /// Warning counterpart of ErrorFormatter, used by AppendWarning: it takes the location
        /// first, then returns a wrapper that takes the warning.
        /// </summary>
        [Serializable]
        internal class SourceLocationWarningFormatter : FSharpFunc<SourceLocation, FSharpFunc<CompileWarning, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<SourceLocation, FSharpFunc<CompileWarning, string>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SourceLocationWarningFormatter(FSharpFunc<SourceLocation, FSharpFunc<CompileWarning, string>> inner)
            {
                Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<CompileWarning, string> Invoke(SourceLocation location)
            {
                FSharpFunc<CompileWarning, string> formatter = Inner.Invoke(location);
                return new CompileWarningFormatter(formatter);
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract partial class LinkResult<T> : IEquatable<LinkResult<T>>, System.Collections.IStructuralEquatable
        {
            /// <summary>
            /// The constructor is internal, so instances come from NewSuccess and NewFailure; the
            /// two cases are told apart by runtime type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [DebuggerNonUserCode]
            internal LinkResult()
            { }

            /// <summary>
            /// Success case: a PTX module together with a string kept as PtxText, which Log
            /// exposes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static LinkResult<T> NewSuccess(PTXModule<T> item1, string item2)
            {
                return new Success(item1, item2);
            }

            /// <summary>
            /// Case tests here and below check the runtime type, not Tag.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsSuccess
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                get
                {
                    return this is Success;
                }
            }

            /// <summary>
            /// Failure case wraps a single link error, later read back through Error.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static LinkResult<T> NewFailure(LinkError item)
            {
                return new Failure(item);
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsFailure
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                get
                {
                    return this is Failure;
                }
            }

            /// <summary>
            /// 0 for Success and 1 for Failure, matching the union case numbers on the two factory
            /// methods; any instance that is not a Failure reads as 0.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                get
                {
                    var result = this is Failure ? 1 : 0;
                    return result;
                }
            }

            /// <summary>
            /// Text the DebuggerDisplay attribute shows for this value, produced by F# printf with
            /// the %+0.8A structured format.
            /// </summary>
            [SpecialName]
            [MethodImpl(MethodImplOptions.NoInlining)]
            [DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LinkResult<T>, string>>(new PrintfFormat<FSharpFunc<LinkResult<T>, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            /// <summary>
            /// The seed encodes the case (0 for Success, 1 for Failure). Each field is then mixed
            /// in as result = C + (fieldHash + (result &lt;&lt; 6) + (result &gt;&gt; 2)), where C
            /// is the fixed constant. For a Failure, seed 1 gives (1 &lt;&lt; 6) + (1 &gt;&gt; 2) =
            /// 64 + 0, so the hash is C + errorHash + 64.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return 0;

                var result = 0;
                if (this is Success)
                {
                    var success = (Success)this;
                    result = 0;
                    // The text is hashed first, with null counting as 0, and then the module
                    // through the comparer. With seed 0 both shift terms are 0, so after this line
                    // result is just C + text hash. Swapping the two steps would change every
                    // hash.
                    result = -1640531527 + ((null != success.PtxText ? success.PtxText.GetHashCode() : 0) + ((result << 6) + (result >> 2)));
                    result = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, success.Module) + ((result << 6) + (result >> 2)));
                    return result;
                }

                var failure = (Failure)this;
                result = 1;
                result = -1640531527 + (failure.Error3.GetHashCode(comp) + ((result << 6) + (result >> 2)));
                return result;
            }

            /// <summary>
            /// Hashes with F#'s generic equality comparer, which the field hashing above then uses
            /// for the module and the error.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Returns false for anything that is not a LinkResult&lt;T&gt;, or that is the other
            /// case. Two Successes are equal when their modules match under comp and their PTX
            /// texts are equal as ordinal strings. Two Failures defer to LinkError's own
            /// comparer-based Equals.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                    return !(null != obj);

                LinkResult<T> other = obj as LinkResult<T>;
                if (!(null != other))
                    return false;

                if ((this is Failure ? 1 : 0) != (other is Failure ? 1 : 0))
                    return false;

                if (this is Success)
                {
                    Success left = (Success)this;
                    var right = (Success)other;
                    // The module is compared first, so the text comparison only runs when the
                    // modules match; string.Equals treats two null texts as equal.
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<PTXModule<T>>(comp, left.Module, right.Module))
                        return string.Equals(left.PtxText, right.PtxText);

                    return false;
                }

                Failure leftFailure = (Failure)this;
                var rightFailure = (Failure)other;
                LinkError leftError = leftFailure.Error3;
                LinkError rightError = rightFailure.Error3;
                return leftError.Equals(rightError, comp);
            }

            /// <summary>
            /// Same runtime-type test as IsSuccess.
            /// </summary>
            public bool Succeeded
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this is Success;
                }
            }

            public bool Failed
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this is Failure;
                }
            }

            /// <summary>
            /// Returns the Success module; on a Failure it throws a plain Exception instead of
            /// returning null, so test Succeeded first.
            /// </summary>
            public PTXModule<T> PTXModule
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this is Success) return ((Success)this).Module;
                    else throw new Exception("%+0.8A");
                }
            }

            /// <summary>
            /// F# option of the PTX text: None (null) for a Failure, and also for a Success whose
            /// text is empty. For example, PtxText "" gives None, while "x" gives Some("x").
            /// </summary>
            public FSharpOption<string> Log
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this is Success)
                    {
                        var _this = (Success)this;
                        var text = _this.PtxText;
                        return text.Length > 0 ? FSharpOption<string>.Some(text) : null;
                    }
                    else return null;
                }
            }

            /// <summary>
            /// Some(error) only for a Failure; None, represented as null, for a Success.
            /// </summary>
            public FSharpOption<LinkError> Error
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this is Failure)
                    {
                        var _this = (Failure)this;
                        return FSharpOption<LinkError>.Some(_this.Error3);
                    }
                    else return null;
                }
            }

            /// <summary>
            /// F# represents None as null, so comparing with null tells whether Log has a value;
            /// this is false for a Failure and for a Success with empty text.
            /// </summary>
            public bool HasLog
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { var _this = this; return _this.Log != null; }
            }

            /// <summary>
            /// True only for a Failure, since Error is Some only in that case.
            /// </summary>
            public bool HasError
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { var _this = this; return _this.Error != null; }
            }
        }
    }
}
