/*
 * Defines two union types for link results: LinkWarning, whose only case is the shared Dummy
 * instance, and LinkError, which is either an Error holding an NVVMInterop.__nvvmResult__ and two
 * strings or an Exception wrapping a System.Exception. Callers build errors with NewError or
 * NewException and tell the cases apart with IsError, IsException or Tag. Both types implement
 * equality and hashing by value over their case and fields, so two separately built errors with
 * the same contents compare equal and hash alike. LinkError.ToString turns either case into a
 * message, and debugger proxies expose the case fields as Item properties while the backing fields
 * stay hidden.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Alea
{
    #region Warnings

    /// <summary>
    /// Single-case type: all non-null values are interchangeable, so equality, ordering and hashing
    /// ignore identity and only tell a null reference from a non-null one.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]    
    public sealed class LinkWarning : IEquatable<LinkWarning>, IComparable<LinkWarning>, System.Collections.IStructuralEquatable, System.IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// The internal constructor stops code outside the assembly from creating instances, so
        /// callers use Dummy.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal LinkWarning()
        { }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        public static LinkWarning Dummy { [CompilationMapping(SourceConstructFlags.UnionCase, 0)]get { return Instance; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly LinkWarning Instance = (new LinkWarning());

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        public int Tag { [System.Diagnostics.DebuggerNonUserCode]get { return 0; } }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Runtime.CompilerServices.SpecialName]
        internal Object __DebugDisplay32()
        {
            // Renders this value with F#'s %A structured formatter for the debugger display.
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<LinkWarning, String>, Unit, String, String, String>("%A")).Invoke(this);
        }

        /// <summary>
        /// Any two non-null warnings order as equal (0), and a non-null warning sorts after a null
        /// one (1).
        /// </summary>
        public int CompareTo(LinkWarning obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    return 0;
                }
                return 1;
            }
            else
            {
                if (obj != null)
                {
                    return -1;
                }
                return 0;
            }
        }

        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException when obj is some other type; a null obj passes
            // through the cast and yields 1.
            return CompareTo(((LinkWarning)obj));
        }

        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            // The comparer comp is never consulted; the result follows the same null rules as
            // CompareTo(LinkWarning).
            var obj2 = ((LinkWarning)obj);
            if (this != null)
            {
                if ((LinkWarning)obj != null)
                {
                    return 0;
                }
                return 1;
            }
            else
            {
                if ((LinkWarning)obj != null)
                {
                    return -1;
                }
                return 0;
            }
        }

        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                // A warning carries no fields, so each instance hashes to 0, which keeps hashing
                // consistent with Equals treating every warning as equal.
                int hashData = 0;
                return hashData;
            }
            else
            {
                return 0;
            }
        }

        public sealed override int GetHashCode()
        {
            // Passes F#'s generic equality comparer to the overload above so both hash paths give
            // the same value.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                // Any LinkWarning matches regardless of comp; null or an object of another type
                // gives false.
                LinkWarning that = obj as LinkWarning;
                if (that != null)
                {
                    return true;
                }

                return false;
            }
            else
            {
                return (obj == null ? true : false) ? true : false;
            }
        }

        public bool Equals(LinkWarning obj)
        {
            if (this != null)
            {
                // True for any non-null warning and false for null.
                return obj != null;
            }
            else
            {
                return (obj == null ? true : false);
            }
        }

        public sealed override bool Equals(object obj)
        {
            // Routes through the typed Equals; null or another type fails the as cast and yields
            // false.
            var that = obj as LinkWarning;
            if (that != null)
            {
                return Equals(that);
            }

            return false;
        }
    }

    #endregion

    #region Errors

    /// <summary>
    /// Two-case union: the base is abstract, so values are built as the nested Error or Exception
    /// classes, and the methods below that cast to Error in an else branch count on those being the
    /// only cases.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class LinkError : IEquatable<LinkError>, System.Collections.IStructuralEquatable
    {
        [System.Diagnostics.DebuggerNonUserCode]
        internal LinkError()
        { }

        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static LinkError NewError(NVVMInterop.__nvvmResult__ item1, String item2, String item3)
        {
            // Stores the three values as given; the strings are not checked and may be null, which
            // equality and hashing both handle.
            return new LinkError.Error(item1, item2, item3);
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        public bool IsError { [System.Diagnostics.DebuggerNonUserCode]get { return this is LinkError.Error; } }

        [Serializable]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerTypeProxy(typeof(ErrorDebugView))]
        public class Error : LinkError
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly NVVMInterop.__nvvmResult__ item1;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly String item2;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly String item3;
            [System.Diagnostics.DebuggerNonUserCode]
            internal Error(NVVMInterop.__nvvmResult__ item1, String item2, String item3) : base()
            {
                this.item1 = item1;
                this.item2 = item2;
                this.item3 = item3;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            public NVVMInterop.__nvvmResult__ Item1 { [System.Diagnostics.DebuggerNonUserCode]get { return this.item1; } }

            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            [System.Diagnostics.DebuggerNonUserCode]
            public String Item2 { [System.Diagnostics.DebuggerNonUserCode]get { return this.item2; } }

            [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
            [System.Diagnostics.DebuggerNonUserCode]
            public String Item3 { [System.Diagnostics.DebuggerNonUserCode]get { return this.item3; } }
        }

        /// <summary>
        /// Proxy named by DebuggerTypeProxy on Error: it reads the hidden fields through target so
        /// the debugger shows Item1 to Item3 instead of the raw fields.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class ErrorDebugView
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal LinkError.Error target;
            [System.Diagnostics.DebuggerNonUserCode]
            public ErrorDebugView(LinkError.Error obj)
            {
                this.target = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            public NVVMInterop.__nvvmResult__ Item1 { [System.Diagnostics.DebuggerNonUserCode]get { return this.target.item1; } }

            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            [System.Diagnostics.DebuggerNonUserCode]
            public String Item2 { [System.Diagnostics.DebuggerNonUserCode]get { return this.target.item2; } }

            [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
            [System.Diagnostics.DebuggerNonUserCode]
            public String Item3 { [System.Diagnostics.DebuggerNonUserCode]get { return this.target.item3; } }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static LinkError NewException(System.Exception item)
        {
            // Wraps the exception without inspecting it; ToString later reads item.Message, so it
            // needs a non-null item.
            return new LinkError.Exception(item);
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        public bool IsException { [System.Diagnostics.DebuggerNonUserCode]get { return this is LinkError.Exception; } }

        [Serializable]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerTypeProxy(typeof(ExceptionDebugView))]
        public class Exception : LinkError
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly System.Exception item;
            [System.Diagnostics.DebuggerNonUserCode]
            internal Exception(System.Exception item) : base()
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Exception Item { [System.Diagnostics.DebuggerNonUserCode]get { return this.item; } }
        }

        /// <summary>
        /// Proxy for the Exception case, showing the wrapped exception as Item in the debugger.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class ExceptionDebugView
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal LinkError.Exception target;
            [System.Diagnostics.DebuggerNonUserCode]
            public ExceptionDebugView(LinkError.Exception obj)
            {
                this.target = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            public System.Exception Item { [System.Diagnostics.DebuggerNonUserCode]get { return this.target.item; } }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        public int Tag { [System.Diagnostics.DebuggerNonUserCode]get { if (this is Exception) { return 1; }return 0; } }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.Runtime.CompilerServices.SpecialName]
        internal Object __DebugDisplay31()
        {
            // Same %A rendering as LinkWarning's debug display, here covering both cases with
            // their fields.
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<LinkError, String>, Unit, String, String, String>("%A")).Invoke(this);
        }

        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                // Error path: fields are folded in reverse order, item3, then item2, then item1,
                // each step computing num = C + (field hash + (num << 6) + (num >> 2)) with the
                // fixed constant C; a null string counts as 0.
                int num = 0;
                if (this is LinkError.Error)
                {
                    var error = (LinkError.Error)this;
                    num = 0;
                    int itemHash = ((object)error.@item3 != null) ? error.@item3.GetHashCode() : 0;
                    // First step with num = 0: both shifts add nothing, so num becomes C plus
                    // item3's hash; for a null item3 that is exactly -1640531527.
                    num = -1640531527 + (itemHash + ((num << 6) + (num >> 2)));
                    itemHash = ((object)error.@item2 != null) ? error.@item2.GetHashCode() : 0;
                    num = -1640531527 + (itemHash + ((num << 6) + (num >> 2)));
                    // The result code is folded in as its underlying integer value, so two errors
                    // that differ only in code usually hash apart.
                    num = -1640531527 + ((int)(error.@item1) + ((num << 6) + (num >> 2)));
                    return num;
                }
                else
                {
                    var exception = (LinkError.Exception)this;
                    // Seed 1 marks the Exception case: (1 << 6) + (1 >> 2) = 64 + 0, so the result
                    // is C + 64 + the exception's hash.
                    num = 1;
                    // The exception's hash comes from F# generic hashing with the passed comparer,
                    // keeping it in line with the comparer-based Equals.
                    num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Exception>(comp, exception.@item) + ((num << 6) + (num >> 2)));
                    return num;
                }
            }
            else
            {
                return 0;
            }
        }

        public sealed override int GetHashCode()
        {
            // Uses F#'s generic equality comparer so this override and the comparer-taking
            // overload agree.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                // This overload receives an object, so null or a non-LinkError argument falls to
                // false through the as cast.
                LinkError that = obj as LinkError;
                if (that != null)
                {
                    // Cases are compared first, because only when both sides are Error or both are
                    // Exception is it valid to cast that to the same nested type below.
                    int thisTag = this is LinkError.Exception ? 1 : 0;
                    int thatTag = that is LinkError.Exception ? 1 : 0;
                    if (thisTag == thatTag)
                    {
                        if (this is LinkError.Error)
                        {
                            var thisError = (LinkError.Error)this;
                            var thatError = (LinkError.Error)that;
                            // Fields are checked in the order code, item2, item3; the static
                            // String.Equals compares ordinally and treats two nulls as equal.
                            if (thisError.@item1 == thatError.@item1)
                            {
                                if (System.String.Equals(thisError.@item2, thatError.@item2))
                                {
                                    return System.String.Equals(thisError.@item3, thatError.@item3);
                                }
                                return false;
                            }
                            return false;
                        }
                        else
                        {
                            var thisException = (LinkError.Exception)this;
                            var thatException = (LinkError.Exception)that;
                            // The wrapped exceptions are compared through F# generic equality with
                            // comp, which defers to the exception's own Equals.
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Exception>(comp, thisException.@item, thatException.@item);
                        }
                    }
                    return false;
                }
                return false;
            }
            else
            {
                return (obj == null ? true : false);
            }
        }

        public override string ToString()
        {
            if (this is LinkError.Exception)
            {
                var exception = (LinkError.Exception)this;
                // The Exception case shows only the wrapped exception's Message, without its type
                // or stack trace.
                return exception.@item.Message;
            }
            else
            {
                var error = (LinkError.Error)this;
                // Builds the text with F# curried printf: the format is applied to item2 and then
                // item3, so an error with strings "a" and "b" prints NVRTC Error: (a: b).
                return PrintfModule.PrintFormatToStringThen<FSharpFunc<String, FSharpFunc<String, String>>>(new PrintfFormat<FSharpFunc<String, FSharpFunc<String, String>>, Unit, String, String, Tuple<String, String>>(@"NVRTC Error: (%s: %s)")).Invoke(error.@item2).Invoke(error.@item3);
            }
        }

        /// <summary>
        /// Follows the same steps as Equals(object, comp), except that the Exception case uses F#'s
        /// ER generic equality with no comparer argument.
        /// </summary>
        public bool Equals(LinkError obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int thisTag = this is LinkError.Exception ? 1 : 0;
                    int thatTag = obj is LinkError.Exception ? 1 : 0;
                    if (thisTag == thatTag)
                    {
                        if (this is LinkError.Error)
                        {
                            var thisError = (LinkError.Error)this;
                            var thatError = (LinkError.Error)obj;
                            if (thisError.@item1 == thatError.@item1)
                            {
                                if (System.String.Equals(thisError.@item2, thatError.@item2))
                                {
                                    return System.String.Equals(thisError.@item3, thatError.@item3);
                                }
                                return false;
                            }
                            return false;
                        }
                        else
                        {
                            var thisException = (LinkError.Exception)this;
                            var thatException = (LinkError.Exception)obj;
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Exception>(thisException.@item, thatException.@item);
                        }
                    }
                    return false;
                }
                return false;
            }
            else
            {
                return (obj == null ? true : false);
            }
        }

        public sealed override bool Equals(object obj)
        {
            var that = obj as LinkError;
            // Null or non-LinkError objects are unequal; anything else goes to the typed Equals.
            if (that != null)
            {
                return Equals(that);
            }

            return false;
        }
    }

    #endregion
}
