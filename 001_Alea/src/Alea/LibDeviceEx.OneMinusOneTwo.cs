/*
 * Supplies the constants one, minus one and two as floating-point values for code that is built
 * into IR. Each value has an attribute whose custom call builder emits the constant, plus a
 * companion type. The builder accepts only a call with no receiver and no arguments. It then turns
 * the called method's first generic argument into an IR type and emits a single- or
 * double-precision constant to match. Each companion type keeps one shared instance and static
 * overloads that return the same constant. Its equality, ordering and hashing treat every non-null
 * instance as the same value.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Linq.Expressions;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
    public static partial class LibDeviceEx
    {
        /// <summary>
        /// Attribute form of the constant one. The work happens in its explicit
        /// ICustomCallBuilder.Build, which picks the constant's precision from the generic argument
        /// of the called method.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class OneAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Returns Some with a constant IR value when it can handle the call, and null (None)
            /// otherwise. The context is passed through to both the type builder and the constant
            /// builder.
            /// </summary>
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> thisArg, System.Reflection.MethodInfo methodInfo, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
            {
                // A None receiver is null, and an empty F# list has a null TailOrNull, so this
                // accepts only a static-style call with zero arguments. For example, a call with
                // one argument has a non-null tail and falls through to the final return of null.
                if (thisArg == null && args.TailOrNull == null)
                {
                    // The called method must be generic. Indexing [0] on a non-generic method's
                    // empty generic-argument array throws IndexOutOfRangeException instead of
                    // returning None.
                    var T = methodInfo.GetGenericArguments()[0];
                    // Maps the .NET type argument to its IR type in this context, so the decision
                    // below is made on the IR type rather than on the .NET type.
                    var type = Builders.IRTypeBuilder.Instance.Build(ctx, T);
                    // Non-floating-point targets, for example an integer type argument, are not
                    // handled here and produce None.
                    if (type.TryFloatingPoint != null)
                    {
                        // Single gets the 1f constant. Every other floating-point kind falls to
                        // the else branch and gets the double 1.0 constant.
                        if (type.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single)
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 1f));
                        else
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 1.0));
                    }
                    // A floating-point check that fails still returns None rather than raising an
                    // error.
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// Companion type for One. It has a single value reached through Instance, so equality,
        /// comparison and hashing carry no data and depend only on whether an operand is null.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay27(),nq}")]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public sealed class One : System.IEquatable<LibDeviceEx.One>, System.Collections.IStructuralEquatable, System.IComparable<LibDeviceEx.One>, System.IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The only instance the type itself creates. Instance hands it out, and the internal
            /// constructor keeps outside code from making others.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly LibDeviceEx.One Singleton = new LibDeviceEx.One();
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal One()
            {
            }
            /// <summary>
            /// Shared accessor for the single value. The mapping attribute marks it as union case
            /// 0, matching the Tag below.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static LibDeviceEx.One Instance
            {
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return Singleton;
                }
            }
            /// <summary>
            /// Always 0, because the type has exactly one case.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Tag
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute()]
                get
                {
                    return 0;
                }
            }
            /// <summary>
            /// Backs the DebuggerDisplay attribute on the class. It renders this instance with the
            /// "%+A" format through FSharpFunc.Invoke.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal object __DebugDisplay27()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<LibDeviceEx.One, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<LibDeviceEx.One, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+A")).Invoke(this);
            }
            /// <summary>
            /// Orders null before any instance: null against null is 0, null against an instance is
            /// -1, and an instance against null is 1. Two instances compare as 0 because they are
            /// indistinguishable.
            /// </summary>
            public int CompareTo(LibDeviceEx.One obj)
            {
                if (this == null)
                {
                    if (obj == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            /// <summary>
            /// The cast throws InvalidCastException when obj is some other type. A null obj passes
            /// through as null and compares as 1 against this instance.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((LibDeviceEx.One)obj);
            }
            /// <summary>
            /// The comparer argument is unused, since there are no fields to compare. The result
            /// matches the typed CompareTo, including the cast on a foreign type.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                var that = (LibDeviceEx.One)obj;
                if (this == null)
                {
                    if (that == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (that == null)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            /// <summary>
            /// Both branches yield 0, so every instance hashes alike. That keeps hashing consistent
            /// with Equals, which treats all instances as equal.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }
                else
                {
                    return 0;
                }
            }
            /// <summary>
            /// Routes through the structural overload with F#'s generic equality comparer, so the
            /// result is the same constant 0.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }
            /// <summary>
            /// Any One is equal, whichever comparer is supplied. A null obj or an object of another
            /// type gives false for a non-null this.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return obj == null;
                }
                else
                {
                    return obj is LibDeviceEx.One;
                }
            }
            /// <summary>
            /// Host-side overload that ignores its argument and returns 1.0 in double precision.
            /// </summary>
            public static double __one(double _arg1)
            {
                return 1.0;
            }
            /// <summary>
            /// Single-precision counterpart. It ignores its argument and returns 1f, so the
            /// constant's precision follows the overload that is chosen.
            /// </summary>
            public static float __one(float _arg2)
            {
                return 1f;
            }
            /// <summary>
            /// Reference equality is tried first. Any other non-null One also counts as equal,
            /// because the type holds no state.
            /// </summary>
            public bool Equals(LibDeviceEx.One obj)
            {
                if (this == null)
                {
                    return obj == null;
                }
                else
                {
                    if (this == obj)
                    {
                        return true;
                    }
                    else
                    {
                        if (obj == null)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            /// <summary>
            /// The as-cast turns null and foreign types into a false result before the typed Equals
            /// runs.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                var that = (obj as LibDeviceEx.One);
                if (that != null)
                {
                    return this.Equals(that);
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Same pattern as OneAttribute, but it emits minus one. The call shape and the precision
        /// rule match exactly, and only the constant values differ.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class MinusOneAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Takes the same route as the other builders: check the call shape, resolve the
            /// generic argument to an IR type, then choose the constant by precision.
            /// </summary>
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> thisArg, System.Reflection.MethodInfo methodInfo, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
            {
                // Handles only a call with no receiver and an empty argument list. Any receiver or
                // argument leads to the final return of None.
                if (thisArg == null && args.TailOrNull == null)
                {
                    // Takes the first generic type argument of the called method, so the method
                    // must declare at least one.
                    var T = methodInfo.GetGenericArguments()[0];
                    var type = Builders.IRTypeBuilder.Instance.Build(ctx, T);
                    // Only IR floating-point types get a constant here. An integer type argument,
                    // for example, yields None.
                    if (type.TryFloatingPoint != null)
                    {
                        // A Single type argument gets -1f, and any other floating-point kind gets
                        // -1.0 as a double.
                        if (type.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single)
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, -1f));
                        else
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, -1.0));
                    }
                    // A type argument that is not floating point ends here with None.
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// Companion type for MinusOne. It has one case and no fields, so all its instances
        /// compare, equate and hash alike.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay25(),nq}")]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public sealed class MinusOne : System.IEquatable<LibDeviceEx.MinusOne>, System.Collections.IStructuralEquatable, System.IComparable<LibDeviceEx.MinusOne>, System.IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The single shared value, created once when the type is initialised and exposed
            /// through Instance.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly LibDeviceEx.MinusOne Singleton = new LibDeviceEx.MinusOne();
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MinusOne()
            {
            }
            /// <summary>
            /// Returns the shared instance, so callers never need the internal constructor.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static LibDeviceEx.MinusOne Instance
            {
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return Singleton;
                }
            }
            /// <summary>
            /// Constant case tag 0, matching the union-case index on Instance.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public int Tag
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute()]
                get
                {
                    return 0;
                }
            }
            /// <summary>
            /// Debugger text for this instance, produced with the "%+A" format and shown without
            /// quotes through the nq specifier.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal object __DebugDisplay25()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<LibDeviceEx.MinusOne, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<LibDeviceEx.MinusOne, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+A")).Invoke(this);
            }
            /// <summary>
            /// With no fields, only nullness decides the order. For example,
            /// Instance.CompareTo(null) is 1 and Instance.CompareTo(Instance) is 0.
            /// </summary>
            public int CompareTo(LibDeviceEx.MinusOne obj)
            {
                if (this == null)
                {
                    if (obj == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            /// <summary>
            /// Casts and delegates to the typed overload. A non-MinusOne argument throws
            /// InvalidCastException rather than returning a value.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((LibDeviceEx.MinusOne)obj);
            }
            /// <summary>
            /// Ignores comp and applies the same null-first ordering to the cast argument.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                var that = (LibDeviceEx.MinusOne)obj;
                if (this == null)
                {
                    if (that == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (that == null)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            /// <summary>
            /// Returns 0 on every path, which is consistent with all instances being equal.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }
                else
                {
                    return 0;
                }
            }
            /// <summary>
            /// Delegates to the structural hash with the generic equality comparer and so also
            /// returns 0.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }
            /// <summary>
            /// A type test rather than a field comparison: any MinusOne matches, and anything else,
            /// null included, does not.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return obj == null;
                }
                else
                {
                    return obj is LibDeviceEx.MinusOne;
                }
            }
            /// <summary>
            /// Double overload that returns -1.0 whatever value is passed in.
            /// </summary>
            public static double __minus_one(double _arg1)
            {
                return -1.0;
            }
            /// <summary>
            /// Float overload that returns -1f whatever value is passed in, keeping single
            /// precision.
            /// </summary>
            public static float __minus_one(float _arg2)
            {
                return -1f;
            }
            /// <summary>
            /// Same result as reference or type equality. A non-null argument is always equal and
            /// null is not.
            /// </summary>
            public bool Equals(LibDeviceEx.MinusOne obj)
            {
                if (this == null)
                {
                    return obj == null;
                }
                else
                {
                    if (this == obj)
                    {
                        return true;
                    }
                    else
                    {
                        if (obj == null)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            /// <summary>
            /// Non-MinusOne objects and null return false before the typed comparison runs.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                var that = (obj as LibDeviceEx.MinusOne);
                if (that != null)
                {
                    return this.Equals(that);
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Same call-builder shape as the other two attributes, emitting two as 2f for Single and
        /// 2.0 for other floating-point kinds.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class TwoAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Produces Some with the constant for a matching call. Every other case gives None.
            /// </summary>
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> thisArg, System.Reflection.MethodInfo methodInfo, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
            {
                // A receiver or any argument means this builder does not apply, and the method
                // returns null.
                if (thisArg == null && args.TailOrNull == null)
                {
                    // Reads the first generic argument, which decides the precision of the emitted
                    // constant.
                    var T = methodInfo.GetGenericArguments()[0];
                    var type = Builders.IRTypeBuilder.Instance.Build(ctx, T);
                    // Integer or other non-floating-point IR types produce no constant.
                    if (type.TryFloatingPoint != null)
                    {
                        // For example, a Single type argument yields the 2f constant and a double
                        // type argument yields 2.0.
                        if (type.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single)
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 2f));
                        else
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 2.0));
                    }
                    // A non-floating-point type argument returns None.
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// Companion type for Two. It is a one-case, field-free type whose instances are all
        /// interchangeable.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay29(),nq}")]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public sealed class Two : System.IEquatable<LibDeviceEx.Two>, System.Collections.IStructuralEquatable, System.IComparable<LibDeviceEx.Two>, System.IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The one instance the type creates, handed out by Instance.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly LibDeviceEx.Two Singleton = new LibDeviceEx.Two();
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Two()
            {
            }
            /// <summary>
            /// Accessor for the shared value, mapped as union case 0.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static LibDeviceEx.Two Instance
            {
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return Singleton;
                }
            }
            /// <summary>
            /// Fixed at 0, since there is only one case.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public int Tag
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute()]
                get
                {
                    return 0;
                }
            }
            /// <summary>
            /// Formats this instance with "%+A" for the debugger display.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal object __DebugDisplay29()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<LibDeviceEx.Two, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<LibDeviceEx.Two, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+A")).Invoke(this);
            }
            /// <summary>
            /// Null sorts first, and any two instances compare as 0.
            /// </summary>
            public int CompareTo(LibDeviceEx.Two obj)
            {
                if (this == null)
                {
                    if (obj == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            /// <summary>
            /// Cast-then-delegate. A foreign type throws InvalidCastException, and null sorts
            /// before this instance.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((LibDeviceEx.Two)obj);
            }
            /// <summary>
            /// The comparer is not consulted, because there is nothing inside the value to compare.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                var that = (LibDeviceEx.Two)obj;
                if (this == null)
                {
                    if (that == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (that == null)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            /// <summary>
            /// A constant hash of 0 for every instance.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }
                else
                {
                    return 0;
                }
            }
            /// <summary>
            /// Uses the structural overload, so the result is the same fixed value.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }
            /// <summary>
            /// True for any Two, and false for null or any other type when this is non-null.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return obj == null;
                }
                else
                {
                    return obj is LibDeviceEx.Two;
                }
            }
            /// <summary>
            /// Returns 2.0 and discards its argument.
            /// </summary>
            public static double __two(double _arg1)
            {
                return 2.0;
            }
            /// <summary>
            /// Returns 2f and discards its argument, the single-precision match of the double
            /// overload.
            /// </summary>
            public static float __two(float _arg2)
            {
                return 2f;
            }
            /// <summary>
            /// Identity is checked first, then any non-null Two is accepted as equal.
            /// </summary>
            public bool Equals(LibDeviceEx.Two obj)
            {
                if (this == null)
                {
                    return obj == null;
                }
                else
                {
                    if (this == obj)
                    {
                        return true;
                    }
                    else
                    {
                        if (obj == null)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            /// <summary>
            /// Filters null and foreign types with an as-cast before calling the typed Equals.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                var that = (obj as LibDeviceEx.Two);
                if (that != null)
                {
                    return this.Equals(that);
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
