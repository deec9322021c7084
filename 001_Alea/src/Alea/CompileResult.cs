/*
 * Represents the outcome of a compile. A success holds an IR module and an array of
 * location-tagged warnings. A failure holds the source location and the exception that stopped
 * compilation. CompileWarning has one case and shares a single instance, so any two warnings
 * compare equal and only their locations tell them apart. CompileResult<T> is built through
 * NewSuccess or NewFailure, and its equality and hashing follow the case tag and then the fields.
 * Its accessors either return the stored data or fall back to an empty array, no error, or
 * rethrowing the failure, and ToString renders the error or each warning plus a count line.
 */
namespace Alea
{
    using System;
    using System.Collections;
    using System.Text;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using Microsoft.FSharp.Core;
    using Licensing;

    /// <summary>
    /// A warning the compiler records with its source location. It has one case, Dummy, so all
    /// warnings are equal.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class CompileWarning : IEquatable<CompileWarning>
    {
        /// <summary>
        /// The one shared instance returned by Dummy. The constructor is internal, so code outside
        /// the assembly can only obtain this object.
        /// </summary>
        internal static readonly CompileWarning _unique_Dummy = new CompileWarning();

        internal CompileWarning() { }

        public static CompileWarning Dummy { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_Dummy; } }

        public int Tag { get { return 0; } }

        /// <summary>
        /// With one case and no payload, any non-null warning counts as equal to this one, and null
        /// gives false.
        /// </summary>
        public bool Equals(CompileWarning obj) { return !object.ReferenceEquals(obj, null); }

        /// <summary>
        /// Any CompileWarning object is equal, whether or not it is the same reference.
        /// </summary>
        public override bool Equals(object obj) { return obj is CompileWarning; }

        /// <summary>
        /// The constant hash agrees with the rule that all warnings are equal.
        /// </summary>
        public override int GetHashCode() { return 0; }

        public override string ToString() { return "Dummy"; }
    }

    /// <summary>
    /// A two-case union where Success has tag 0 and Failure has tag 1. The base constructor is
    /// internal, so code outside the assembly gets instances only through NewSuccess and
    /// NewFailure.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public abstract class CompileResult<T> : IEquatable<CompileResult<T>>, IStructuralEquatable
    {
        [DebuggerNonUserCode]
        internal CompileResult() { }

        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(CompileResult<>.SuccessDebugView))]
        public class Success : CompileResult<T>
        {
            /// <summary>
            /// The compiled module. It is returned by the IRModule property and by Item1.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly IRModule<T> item1;
            /// <summary>
            /// The warnings paired with their locations. ToString throws ArgumentNullException if
            /// this is null, and Warnings returns it without copying.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly Tuple<SourceLocation, CompileWarning>[] item2;
            [DebuggerNonUserCode]
            internal Success(IRModule<T> item1, Tuple<SourceLocation, CompileWarning>[] item2)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            [DebuggerNonUserCode]
            
            public IRModule<T> Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item1;
                }
            }
            
            [DebuggerNonUserCode]
            
            public Tuple<SourceLocation, CompileWarning>[] Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item2;
                }
            }
        }




        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(CompileResult<>.FailureDebugView))]
        public class Failure : CompileResult<T>
        {
            /// <summary>
            /// The location where compilation failed. It is paired with the exception in Error and
            /// in ToString.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly SourceLocation item1;
            /// <summary>
            /// The exception that ended compilation. The IRModule property rethrows it when read on
            /// a failure.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly Exception item2;
            [DebuggerNonUserCode]
            internal Failure(SourceLocation item1, Exception item2)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            [DebuggerNonUserCode]
            
            public SourceLocation Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item1;
                }
            }
            
            [DebuggerNonUserCode]
            
            public Exception Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item2;
                }
            }
        }

        /// <summary>
        /// The debugger shows this view in place of Success, whose fields are hidden by
        /// DebuggerBrowsable Never, so both items stay inspectable.
        /// </summary>
        internal class SuccessDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CompileResult<T>.Success success;
            [DebuggerNonUserCode]
            public SuccessDebugView(CompileResult<T>.Success success)
            {
                this.success = success;
            }

            [DebuggerNonUserCode]
            public IRModule<T> Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.success.item1;
                }
            }

            [DebuggerNonUserCode]
            public Tuple<SourceLocation, CompileWarning>[] Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.success.item2;
                }
            }
        }

        /// <summary>
        /// A debugger view for Failure that exposes the hidden location and exception as
        /// properties.
        /// </summary>
        internal class FailureDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CompileResult<T>.Failure failure;
            [DebuggerNonUserCode]
            public FailureDebugView(CompileResult<T>.Failure failure)
            {
                this.failure = failure;
            }

            [DebuggerNonUserCode]
            public SourceLocation Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.failure.item1;
                }
            }

            [DebuggerNonUserCode]
            public Exception Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.failure.item2;
                }
            }
        }




        /// <summary>
        /// Neither argument is checked here, so a null warnings array is stored as given and only
        /// fails later in ToString.
        /// </summary>
        public static CompileResult<T> NewSuccess(IRModule<T> item1, Tuple<SourceLocation, CompileWarning>[] item2)
        {
            return new CompileResult<T>.Success(item1, item2);
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsSuccess
        {
            [DebuggerNonUserCode]
            get
            {
                // This gives the same answer as Succeeded. Both are plain type tests on the
                // concrete case.
                return (this is CompileResult<T>.Success);
            }
        }
        public static CompileResult<T> NewFailure(SourceLocation item1, Exception item2)
        {
            return new CompileResult<T>.Failure(item1, item2);
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsFailure
        {
            [DebuggerNonUserCode]
            get
            {
                return (this is CompileResult<T>.Failure);
            }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                // Tag is 1 for Failure and 0 otherwise, so a Success yields 0. Equals compares
                // these values before looking at any fields.
                CompileResult<T> a = this;
                int b;
                if (a is CompileResult<T>.Failure)
                {
                    b = 1;
                }
                else
                {
                    b = 0;
                }
                return b;
            }
        }

        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay5()
        {
            // Renders the whole value with F#'s %A structured formatting for debugger display.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CompileResult<T>, string>>(new PrintfFormat<FSharpFunc<CompileResult<T>, string>, Unit, string, string, string>("%A")).Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            if ((this != null))
            {
                // The hash is seeded with the tag and then folds in each field using a fixed
                // constant plus shifted copies of the running value.
                int a = 0;
                CompileResult<T>.Success b;
                if (this is CompileResult<T>.Success)
                {
                    b = ((CompileResult<T>.Success)(object)this);
                    a = 0;
                    // Worked case: a starts at 0, so (a<<6)+(a>>2) is 0 and a becomes the constant
                    // plus the warnings hash. The next line shifts that result and adds the module
                    // hash, so the warnings are mixed in before the module.
                    a = (-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Tuple<SourceLocation, CompileWarning>[]>(comp, b.item2) + ((a << 6) + (a >> 2))));
                    a = (-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IRModule<T>>(comp, b.item1) + ((a << 6) + (a >> 2))));
                    return a;
                }
                // Any value that is not a Success is taken to be a Failure, since those are the
                // only two cases.
                CompileResult<T>.Failure c = ((CompileResult<T>.Failure)(object)this);
                // The seed of 1 matches the Failure tag, so failure hashes start from a different
                // state than success hashes, which start at 0.
                a = 1;
                a = (-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Exception>(comp, c.item2) + ((a << 6) + (a >> 2))));
                // The location hashes itself with the same comparer, after the exception has
                // already been folded in.
                a = (-1640531527 + (c.item1.GetHashCode(comp) + ((a << 6) + (a >> 2))));
                return a;
            }
            return 0;
        }
        public sealed override int GetHashCode()
        {
            // Hashes with F#'s generic equality comparer, so values judged equal by that comparer
            // hash alike.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        public Boolean Equals(Object obj, IEqualityComparer comp)
        {
            if ((this != null))
            {
                // An argument of any other type, or null, yields false.
                CompileResult<T> a = obj as CompileResult<T>;
                if ((a != null))
                {
                    int b;
                    int c;
                    CompileResult<T> d = this;
                    int e;
                    if (d is CompileResult<T>.Failure)
                    {
                        e = 1;
                    }
                    else
                    {
                        e = 0;
                    }
                    b = e;
                    CompileResult<T> f = a;
                    int g;
                    if (f is CompileResult<T>.Failure)
                    {
                        g = 1;
                    }
                    else
                    {
                        g = 0;
                    }
                    c = g;
                    // Different tags mean different cases, so the values are unequal and no fields
                    // are compared.
                    if ((b == c))
                    {
                        if ((this is CompileResult<T>.Success))
                        {
                            CompileResult<T>.Success h = ((CompileResult<T>.Success)(object)this);
                            CompileResult<T>.Success i = ((CompileResult<T>.Success)(object)a);
                            // The module is compared first, and the warnings array is compared
                            // only if the modules match.
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IRModule<T>>(comp, h.item1, i.item1))
                            {
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Tuple<SourceLocation, CompileWarning>[]>(comp, h.item2, i.item2);
                            }
                            return false;
                        }
                        CompileResult<T>.Failure j = ((CompileResult<T>.Failure)(object)this);
                        CompileResult<T>.Failure k = ((CompileResult<T>.Failure)(object)a);
                        SourceLocation l = j.item1;
                        SourceLocation m = k.item1;
                        // The locations are compared with the supplied comparer first, and the
                        // exceptions only when the locations match.
                        if (l.Equals(m, comp))
                        {
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Exception>(comp, j.item2, k.item2);
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return (((obj != null) ? 1 : 0) == 0);
        }

        /// <summary>
        /// This follows the same tag-then-fields order as Equals(object, IEqualityComparer), but
        /// uses F#'s ER generic equality intrinsics instead of a caller-supplied comparer.
        /// </summary>
        public Boolean Equals(CompileResult<T> obj)
        {
            if ((this != null))
            {
                if ((obj != null))
                {
                    int a;
                    int b;
                    CompileResult<T> c = this;
                    int d;
                    if (c is CompileResult<T>.Failure)
                    {
                        d = 1;
                    }
                    else
                    {
                        d = 0;
                    }
                    a = d;
                    CompileResult<T> e = obj;
                    int f;
                    if (e is CompileResult<T>.Failure)
                    {
                        f = 1;
                    }
                    else
                    {
                        f = 0;
                    }
                    b = f;
                    if ((a == b))
                    {
                        if ((this is CompileResult<T>.Success))
                        {
                            CompileResult<T>.Success g = ((CompileResult<T>.Success)(object)this);
                            CompileResult<T>.Success h = ((CompileResult<T>.Success)(object)obj);
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IRModule<T>>(g.item1, h.item1))
                            {
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<SourceLocation, CompileWarning>[]>(g.item2, h.item2);
                            }
                            return false;
                        }
                        CompileResult<T>.Failure i = ((CompileResult<T>.Failure)(object)this);
                        CompileResult<T>.Failure j = ((CompileResult<T>.Failure)(object)obj);
                        if (i.item1.Equals(j.item1))
                        {
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Exception>(i.item2, j.item2);
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return (((obj != null) ? 1 : 0) == 0);
        }
        public sealed override Boolean Equals(Object obj)
        {
            // Casts the argument and delegates to the typed Equals. A non-CompileResult argument
            // gives false.
            CompileResult<T> a = obj as CompileResult<T>;
            if ((a != null))
            {
                return Equals(a);
            }
            return false;
        }

        /// <summary>
        /// Succeeded and Failed mirror IsSuccess and IsFailure but stay visible in the debugger.
        /// </summary>
        public bool Succeeded
        {
            get
            {
                return (this is CompileResult<T>.Success);
            }
        }
        public bool Failed
        {
            get
            {
                return (this is CompileResult<T>.Failure);
            }
        }
        public IRModule<T> IRModule
        {
            get
            {
                // On a failure, reading IRModule throws the stored exception instead of returning
                // null, so callers get the original compile error.
                if ((this is CompileResult<T>.Failure))
                {
                    CompileResult<T>.Failure f = ((CompileResult<T>.Failure)(object)this);
                    throw f.item2;
                }
                return ((Success)this).item1;
            }
        }
        public Tuple<SourceLocation, CompileWarning>[] Warnings
        {
            get
            {
                if ((this is CompileResult<T>.Failure))
                {
                    // A failure reports no warnings, and a new empty array is allocated on each
                    // read.
                    return new Tuple<SourceLocation, CompileWarning>[(0)];
                }
                var success = (Success) this;
                return success.item2;
            }
        }
        public FSharpOption<Tuple<SourceLocation, Exception>> Error
        {
            get
            {
                if ((this is CompileResult<T>.Success))
                {
                    // Null is how F# represents None for FSharpOption, so a success reports no
                    // error.
                    return null;
                }
                CompileResult<T>.Failure b = ((CompileResult<T>.Failure)(object)this);
                SourceLocation c = b.item1;
                Exception d = b.item2;
                // On a failure, the location and exception are packed into a Some holding a tuple.
                return FSharpOption<Tuple<SourceLocation, Exception>>.Some(new Tuple<SourceLocation, Exception>(c, d));
            }
        }
        public bool HasWarning
        {
            get
            {
                CompileResult<T> a = this;
                // A failure always reads as having no warnings, because Warnings returns an empty
                // array for it.
                return (a.Warnings.Length > 0);
            }
        }
        public bool HasError
        {
            get
            {
                CompileResult<T> a = this;
                // Null stands for None, so HasError is true exactly for a Failure.
                return (a.Error != null);
            }
        }




        public override string ToString()
        {
            StringBuilder format = new StringBuilder();
            if ((this is CompileResult<T>.Failure))
            {
                CompileResult<T>.Failure b = ((CompileResult<T>.Failure)(object)this);
                SourceLocation c = b.item1;
                Exception d = b.item2;
                // This builds a curried printer that takes the location and then the exception,
                // producing "[ERROR]   <location>:" with the exception on the next line.
                FSharpFunc<SourceLocation, FSharpFunc<Exception, string>> printer = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<SourceLocation, FSharpFunc<Exception, string>>>(
                    FSharpFunc<string, string>.FromConverter(x => x),
                    new PrintfFormat<FSharpFunc<SourceLocation, FSharpFunc<Exception, string>>, Unit, string, string, Tuple<SourceLocation, Exception>>("[ERROR]   %A:\n%A"));
                var a = format.AppendLine(
                    FSharpFunc<SourceLocation, Exception>.InvokeFast<string>(printer, c, d));
                a = a.Append(PrintfModule.PrintFormatToStringThen<string, string>(
                    FSharpFunc<string, string>.FromConverter(x => x),
                    new PrintfFormat<string, Unit, string, string, Unit>("[WARNING] {0}")));
            }
            else
            {
                var success = (Success)this;
                // A success whose warnings array is null throws here before anything is appended.
                if (success.item2 == null)
                {
                    throw new ArgumentNullException("s");
                }
                Tuple<SourceLocation, CompileWarning>[] b = success.item2;
                int a = b.Length;
                int d;
                int c = 0;

                // The loop runs c from 0 to a-1. With 3 warnings, d is 2 and c visits 0, 1 and 2,
                // stopping at 3. With no warnings, d is -1, so the loop body is skipped.
                d = (a - 1);
                if (d >= c)
                {
                    do
                    {
                        Tuple<SourceLocation, CompileWarning> e = b[c];
                        // Each warning is written into the same builder by the shared helper, in
                        // array order.
                        ModuleBuilderHelpers.AppendWarning(format, e.Item1, e.Item2);
                        c = (c + 1);
                    } while (c != (d + 1));
                }
                // A final count line is always added. For 3 warnings it reads "[FINISHED]  with 3
                // warnings.", and with none it reports 0.
                var f = format.Append(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(
                    FSharpFunc<string, string>.FromConverter(x => x),
                    new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>("[FINISHED]  with %d warnings.")).Invoke(b.Length));
            }
            return format.ToString();
        }
    }
}
