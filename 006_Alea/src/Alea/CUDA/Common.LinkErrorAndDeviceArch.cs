/*
 * Defines the link-outcome and device-architecture types for the CUDA layer. LinkError is a
 * two-case union. Its Error case carries an NVVM result code and two strings, and its Exception
 * case wraps a System.Exception. Callers build cases through NewError or NewException, branch on
 * Tag or the Is properties, and compare values structurally through the Equals and GetHashCode
 * overloads. DeviceArch holds a major/minor version pair and a derived Number, renders itself as
 * an "sm_" name, and can throw an exception carrying that name through unsupported. The closure
 * classes at the end adapt curried F# printf formatters so both formatting paths can apply the two
 * integers in one InvokeFast call.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Common
    {
        public partial class LinkWarning
        {
            /// <summary>
            /// Any object that is not a LinkWarning, null included, yields false. Otherwise the
            /// comparison is handed to the typed Equals(LinkWarning) overload, so both entry points
            /// share one definition of equality.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool Equals(object obj)
            {
                LinkWarning that = obj as LinkWarning;
                if (that != null)
                {
                    return Equals(that);
                }
                return false;
            }
        }

        /// <summary>
        /// A closed union of two cases, Error (tag 0) and Exception (tag 1). Equality and hashing
        /// are structural: the case is compared first, then the payload of that case.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract class LinkError : IEquatable<LinkError>, IStructuralEquatable
        {
            /// <summary>
            /// Union case 0, whose three payload values are fixed at construction and exposed
            /// read-only through Item1, Item2 and Item3.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(ErrorDebugView))]
            public class Error : LinkError
            {
                /// <summary>
                /// The payload fields are hidden from the debugger's field view. ErrorDebugView
                /// re-exposes them as Item1 to Item3, so the display shows the case's items rather
                /// than raw fields.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly NVVMInterop.__nvvmResult__ item1;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string item2;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string item3;

                /// <summary>
                /// Reached through LinkError.NewError. It stores the arguments as given, with no
                /// null checks on the strings.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                internal Error(NVVMInterop.__nvvmResult__ item1, string item2, string item3) : base()
                {
                    this.item1 = item1;
                    this.item2 = item2;
                    this.item3 = item3;
                }

                /// <summary>
                /// The CompilationMapping indices mark these properties as fields 0, 1 and 2 of
                /// union case 0, in the order the factory takes them.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public NVVMInterop.__nvvmResult__ Item1
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    [DebuggerNonUserCode]
                    get
                    {
                        return item1;
                    }
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                public string Item2
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    [DebuggerNonUserCode]
                    get
                    {
                        return item2;
                    }
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
                public string Item3
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    [DebuggerNonUserCode]
                    get
                    {
                        return item3;
                    }
                }
            }

            /// <summary>
            /// Union case 1, wrapping one System.Exception. The fully qualified type name is needed
            /// throughout because this case class is itself named Exception.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(ExceptionDebugView))]
            public class Exception : LinkError
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly System.Exception item;

                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                internal Exception(System.Exception item) : base()
                {
                    this.item = item;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public System.Exception Item
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    [DebuggerNonUserCode]
                    get
                    {
                        return item;
                    }
                }
            }

            /// <summary>
            /// A proxy named by DebuggerTypeProxy on Error. The debugger wraps the inspected Error
            /// in it and shows its public properties, which read the hidden fields directly.
            /// </summary>
            [SpecialName]
            internal class ErrorDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Error _obj;

                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                public ErrorDebugView(Error obj)
                {
                    _obj = obj;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public NVVMInterop.__nvvmResult__ Item1
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    [DebuggerNonUserCode]
                    get
                    {
                        return _obj.item1;
                    }
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                public string Item2
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    [DebuggerNonUserCode]
                    get
                    {
                        return _obj.item2;
                    }
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
                public string Item3
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    [DebuggerNonUserCode]
                    get
                    {
                        return _obj.item3;
                    }
                }
            }

            /// <summary>
            /// The same proxy arrangement for the Exception case, exposing the wrapped exception as
            /// Item.
            /// </summary>
            [SpecialName]
            internal class ExceptionDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Exception _obj;

                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                public ExceptionDebugView(Exception obj)
                {
                    _obj = obj;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public System.Exception Item
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    [DebuggerNonUserCode]
                    get
                    {
                        return _obj.item;
                    }
                }
            }

            /// <summary>
            /// Being internal, this constructor lets only code in this assembly derive from
            /// LinkError, keeping the two nested classes as the cases callers outside it can meet.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [DebuggerNonUserCode]
            internal LinkError() : base()
            {
            }

            /// <summary>
            /// Factory for case 0. The static return type is LinkError, so callers hold the union
            /// type rather than the case class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static LinkError NewError(NVVMInterop.__nvvmResult__ item1, string item2, string item3)
            {
                return new LinkError.Error(item1, item2, item3);
            }

            /// <summary>
            /// Factory for case 1. The exception is stored as given.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static LinkError NewException(System.Exception item)
            {
                return new LinkError.Exception(item);
            }

            /// <summary>
            /// A plain type test against the case class, hidden from the debugger's member list
            /// like Tag and IsException.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsError
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                get
                {
                    return this is Error;
                }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsException
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                get
                {
                    return this is Exception;
                }
            }

            /// <summary>
            /// The Exception case gives 1 and every other value gives 0, matching the UnionCase
            /// indexes on NewError (0) and NewException (1). Both Equals overloads use Tag to
            /// reject mismatched cases before casting.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [DebuggerNonUserCode]
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    LinkError self = this;
                    int tag;
                    if (self is LinkError.Exception)
                    {
                        tag = 1;
                    }
                    else
                    {
                        tag = 0;
                    }
                    return tag;
                }
            }

            /// <summary>
            /// Backs the DebuggerDisplay attribute, where the nq specifier drops surrounding
            /// quotes. The format string is fetched from the resource string table and applied to
            /// this value through F# sprintf-style formatting.
            /// </summary>
            [SpecialName]
            [MethodImpl(MethodImplOptions.NoInlining)]
            [DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<LinkError, string>, Unit, string, string, string>(
                        Resources2.StringTable.GetString2(276816))).Invoke(this);
            }

            /// <summary>
            /// Structural hash. For Error the comparer is not used: item3, item2 and then the
            /// numeric result code are folded in, each step computing h = -1640531527 + (field +
            /// ((h &lt;&lt; 6) + (h &gt;&gt; 2))) in unchecked int arithmetic. For Exception the
            /// seed is 1 and the comparer hashes the wrapped exception. The shift term is then 64 +
            /// 0, so the result is -1640531527 + (exceptionHash + 64).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }
                int comparerHashResult;
                if (this is Error)
                {
                    Error error = (Error)this;
                    comparerHashResult = 0;
                    // A null string contributes 0, since calling GetHashCode on it would throw.
                    int item3Hash = error.item3 != null ? error.item3.GetHashCode() : 0;
                    // Starting from h = 0, the shift term is 0. With item3Hash = 5 this step gives
                    // -1640531522, which then seeds the shifts for item2.
                    comparerHashResult = -1640531527 + (item3Hash + ((comparerHashResult << 6) + (comparerHashResult >> 2)));
                    int item2Hash = error.item2 != null ? error.item2.GetHashCode() : 0;
                    comparerHashResult = -1640531527 + (item2Hash + ((comparerHashResult << 6) + (comparerHashResult >> 2)));
                    // The enum result code takes part through its integer value.
                    comparerHashResult = -1640531527 + ((int)error.item1 + ((comparerHashResult << 6) + (comparerHashResult >> 2)));
                    return comparerHashResult;
                }
                Exception exception = (Exception)this;
                comparerHashResult = 1;
                comparerHashResult = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Exception>(comp, exception.item) + ((comparerHashResult << 6) + (comparerHashResult >> 2)));
                return comparerHashResult;
            }

            /// <summary>
            /// Delegates to the comparer overload with the F# generic equality comparer. The Error
            /// case ignores the comparer either way.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Comparison for IStructuralEquatable. A null or non-LinkError argument is unequal,
            /// and differing tags are unequal. For Error, the result code is compared first, then
            /// both strings ordinally, stopping at the first mismatch; two null strings count as
            /// equal. For Exception, the supplied comparer decides.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this == null)
                {
                    return obj == null;
                }
                LinkError other = obj as LinkError;
                if (other == null)
                {
                    return false;
                }
                // The tag check must come before the casts. Without it, comparing an Error with an
                // Exception would throw InvalidCastException instead of returning false.
                if (this.Tag != other.Tag)
                {
                    return false;
                }
                if (this is Error)
                {
                    Error thisError = (Error)this;
                    Error otherError = (Error)other;
                    if (thisError.item1 == otherError.item1)
                    {
                        if (string.Equals(thisError.item2, otherError.item2))
                        {
                            return string.Equals(thisError.item3, otherError.item3);
                        }
                        return false;
                    }
                    return false;
                }
                Exception thisException = (Exception)this;
                Exception otherException = (Exception)other;
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Exception>(comp, thisException.item, otherException.item);
            }

            /// <summary>
            /// Applies the same case and field checks as the comparer overload. In the Exception
            /// case it uses F# ER generic equality on the wrapped exceptions instead of a supplied
            /// comparer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(LinkError obj)
            {
                if (this == null)
                {
                    return obj == null;
                }
                if (obj == null)
                {
                    return false;
                }
                if (this.Tag != obj.Tag)
                {
                    return false;
                }
                if (this is Error)
                {
                    Error thisError = (Error)this;
                    Error otherError = (Error)obj;
                    if (thisError.item1 == otherError.item1)
                    {
                        if (string.Equals(thisError.item2, otherError.item2))
                        {
                            return string.Equals(thisError.item3, otherError.item3);
                        }
                        return false;
                    }
                    return false;
                }
                Exception thisException = (Exception)this;
                Exception otherException = (Exception)obj;
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Exception>(thisException.item, otherException.item);
            }

            /// <summary>
            /// The object.Equals entry point. Null and non-LinkError arguments are unequal, and
            /// anything else goes to the typed overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool Equals(object obj)
            {
                LinkError that = obj as LinkError;
                if (that != null)
                {
                    return this.Equals(that);
                }
                return false;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class DeviceArch
        {
            /// <summary>
            /// The constructor sets all three fields together, and number is derived from the other
            /// two. Writing major or minor alone would leave number stale.
            /// </summary>
            internal int minor;

            internal int major;

            internal int number;

            /// <summary>
            /// Number is major * 100 + minor * 10. For example, (3, 5) gives 350 and (2, 0) gives
            /// 200. Neither argument is range-checked.
            /// </summary>
            public DeviceArch(int major, int minor)
            {
                this.major = major;
                this.minor = minor;
                this.number = major * 100 + minor * 10;
            }

            public int Major
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return major;
                }
            }

            public int Minor
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return minor;
                }
            }

            public int Number
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return number;
                }
            }

            /// <summary>
            /// Formats with "sm_%d%d", which writes the two numbers back to back, so major 3 and
            /// minor 5 give "sm_35". The curried formatter is wrapped in FormatCurryClosure so
            /// InvokeFast can apply both integers in a single call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                FSharpFunc<int, FSharpFunc<int, string>> format =
                    PrintfModule.PrintFormatToStringThen<FSharpFunc<int, FSharpFunc<int, string>>>(
                        new PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string, Tuple<int, int>>(
                            "sm_%d%d"));
                return FSharpFunc<int, int>.InvokeFast<string>(new FormatCurryClosure(format), major, minor);
            }

            /// <summary>
            /// Builds a fresh 2.0 instance, with Number 200, on every read, so no two callers share
            /// the same object.
            /// </summary>
            public static DeviceArch Default
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return new DeviceArch(2, 0);
                }
            }

            /// <summary>
            /// Never returns normally. The same "sm_%d%d" text, for example "sm_20" for the default
            /// architecture, is handed by PrintFormatToStringThen to FailureFunc, which throws a
            /// System.Exception with that text as its message. T serves only to let the call stand
            /// wherever a value of any type is expected.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal T unsupported<T>()
            {
                FSharpFunc<int, FSharpFunc<int, T>> format =
                    PrintfModule.PrintFormatToStringThen<T, FSharpFunc<int, FSharpFunc<int, T>>>(
                        new FailureFunc<T>(),
                        new PrintfFormat<FSharpFunc<int, FSharpFunc<int, T>>, Unit, string, T, Tuple<int, int>>(
                            "sm_%d%d"));
                return FSharpFunc<int, int>.InvokeFast<T>(new CurriedResultClosure<T>(format), major, minor);
            }
        }

        /// <summary>
        /// Forwards a single int to the wrapped one-argument formatter. It is the second stage
        /// returned by FormatCurryClosure.
        /// </summary>
        [Serializable]
        internal class PartialFormatClosure : FSharpFunc<int, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PartialFormatClosure(FSharpFunc<int, string> inner)
                : base()
            {
                this.Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(int value)
            {
                return this.Inner.Invoke(value);
            }
        }

        /// <summary>
        /// The first stage of the two-argument format. Applying major yields a formatter still
        /// waiting for minor, which is wrapped in PartialFormatClosure before being returned.
        /// </summary>
        [Serializable]
        internal class FormatCurryClosure : FSharpFunc<int, FSharpFunc<int, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, string>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatCurryClosure(FSharpFunc<int, FSharpFunc<int, string>> inner)
                : base()
            {
                this.Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, string> Invoke(int value)
            {
                FSharpFunc<int, string> partial = this.Inner.Invoke(value);
                return new PartialFormatClosure(partial);
            }
        }

        /// <summary>
        /// The continuation given to PrintFormatToStringThen in unsupported. It turns the finished
        /// text into a thrown System.Exception, so no T is ever produced.
        /// </summary>
        [Serializable]
        internal class FailureFunc<T> : FSharpFunc<string, T>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FailureFunc()
                : base()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override T Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }

        /// <summary>
        /// Generic counterpart of PartialFormatClosure, used by unsupported. It forwards the second
        /// integer to the inner function, whose result comes from FailureFunc and so ends in a
        /// throw.
        /// </summary>
        [Serializable]
        internal class IntResultClosure<T> : FSharpFunc<int, T>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, T> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntResultClosure(FSharpFunc<int, T> inner)
                : base()
            {
                this.Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override T Invoke(int value)
            {
                return this.Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Generic counterpart of FormatCurryClosure. It applies the first integer and wraps the
        /// remaining one-argument function in IntResultClosure.
        /// </summary>
        [Serializable]
        internal class CurriedResultClosure<T> : FSharpFunc<int, FSharpFunc<int, T>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, T>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedResultClosure(FSharpFunc<int, FSharpFunc<int, T>> inner)
                : base()
            {
                this.Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, T> Invoke(int value)
            {
                FSharpFunc<int, T> partial = this.Inner.Invoke(value);
                return new IntResultClosure<T>(partial);
            }
        }
    }
}
