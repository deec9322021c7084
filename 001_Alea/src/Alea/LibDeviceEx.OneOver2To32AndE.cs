/*
 * Defines three single-case F# union types, each carrying one math constant (2^-32, 1/(2^32-1) and
 * e) as double and float overloads, and for each an attribute implementing
 * Builders.ICustomCallBuilder that emits that constant as an IR value. Each union type exposes a
 * shared instance, and its equality, hashing and comparison treat every non-null instance as
 * equal. Each attribute's Build accepts only calls with no instance and no arguments, maps the
 * method's first generic type argument to an IR type, and picks a float or double constant from
 * that type. Each host overload returns the same literal that its attribute emits, so both paths
 * give the same number.
 */
namespace Alea
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Diagnostics;
    using System.Reflection;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;

    public static partial class LibDeviceEx
    {
        #region OneOver2To32

        /// <summary>
        /// Single-case union with no fields, so all its instances carry the same information; its
        /// only behaviour is the two static __oneover2to32 overloads returning 2^-32.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [DebuggerDisplay("{DebugDisplay(),nq}")]
        public sealed class OneOver2To32 : IEquatable<OneOver2To32>, IStructuralEquatable, IComparable<OneOver2To32>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Backing value for Instance; the constructor is internal, so code outside this
            /// assembly only reaches instances through this field.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly OneOver2To32 SharedInstance = new OneOver2To32();
            [DebuggerNonUserCode]
            internal OneOver2To32() { }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static OneOver2To32 Instance { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return SharedInstance; } }
            /// <summary>
            /// Always 0, since the union has just one case.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag { [DebuggerNonUserCode] get { return 0; } }

            /// <summary>
            /// Formats the value with a printf-style format read from the string pool at index 655,
            /// the same index all three types use; the debugger shows this text through
            /// DebuggerDisplay.
            /// </summary>
            [DebuggerNonUserCode]
            [SpecialName]
            internal object DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<OneOver2To32,string>>(new PrintfFormat<FSharpFunc<OneOver2To32,string>,Unit,string,string,string>(Licensing.StringPool.ReadString(655))).Invoke(this); }
            #region Equality & Comparison
            /// <summary>
            /// Orders null before any instance and treats any two non-null instances as equal, so a
            /// sort of these values groups nulls first. Example: CompareTo(null) on Instance gives
            /// 1.
            /// </summary>
            public int CompareTo(OneOver2To32 obj)
            {
                if (this == null)
                {
                    return obj == null ? 0 : -1;
                }
                else
                {
                    if (obj == null) return 1;
                    return 0;
                }
            }
            /// <summary>
            /// The cast throws InvalidCastException when obj is some other non-null type, rather
            /// than returning an ordering.
            /// </summary>
            public int CompareTo(object obj) { return CompareTo((OneOver2To32)obj); }
            /// <summary>
            /// The comparer argument is ignored: with no fields there is nothing to pass to it.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                OneOver2To32 obj_ = (OneOver2To32)obj;
                if (this == null)
                {
                    return obj == null ? 0 : -1;
                }
                else
                {
                    if ((OneOver2To32)obj == null) { return 1; }
                    return 0;
                }
            }
            /// <summary>
            /// Returns 0 in every case, which agrees with Equals treating all instances as equal.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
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
            public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
            /// <summary>
            /// True for any OneOver2To32 and false for null or any other type; the comparer is not
            /// consulted.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this == null)
                {
                    return obj == null;
                }
                else
                {
                    if (obj is OneOver2To32) { return true; }
                    return false;
                }
            }
            /// <summary>
            /// Ignores its argument and returns 2^-32, that is 1/4294967296, as a double; the
            /// overloads differ only by parameter type, which picks float or double.
            /// </summary>
            public static double __oneover2to32(double _arg1)
            {
                return 2.3283064365386963E-10;
            }

            /// <summary>
            /// Single-precision form, the same literal the attribute emits for a Single IR type.
            /// </summary>
            public static float __oneover2to32(float _arg2)
            {
                return 2.32830646E-10f;
            }

            public bool Equals(OneOver2To32 obj) { if (this == null) return obj == null; return obj != null; }
            /// <summary>
            /// Anything that is not a OneOver2To32, null included, is unequal; otherwise this
            /// delegates to the typed Equals.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                OneOver2To32 obj_ = obj as OneOver2To32;
                if (obj_ != null)
                {
                    return Equals(obj_);
                }
                return false;
            }
            #endregion
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class OneOver2To32Attribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Returns Some(constant) for a supported call and null, which is how F# represents
            /// None, otherwise.
            /// </summary>
            FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, MethodInfo method, FSharpList<Constructs.IRValue> args)
            {
                // TailOrNull is null only on the empty F# list, so this branch runs only for a
                // static call with no arguments.
                if (instance == null && args.TailOrNull == null)
                {
                    // Throws IndexOutOfRangeException if method has no generic arguments; the
                    // constant's precision comes only from this type argument.
                    var type = method.GetGenericArguments()[0];
                    var irType = Builders.IRTypeBuilder.Instance.Build(context, type);
                    // TryFloatingPoint is null for non-float IR types, which leads to the null
                    // return below.
                    if (irType.TryFloatingPoint != null)
                    {
                        // Single gets the float literal; any other floating-point kind, double
                        // included, falls through to the double literal.
                        if (((irType).FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single))
                            return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, 2.32830646E-10f));
                        return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, 2.3283064365386963E-10));
                    }
                    return null;
                }
                return null;
            }
        }

        #endregion

        #region Oneover2to32minus1

        /// <summary>
        /// Same shape as OneOver2To32, but its overloads return 1/(2^32-1), that is 1/4294967295,
        /// slightly above 2^-32.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class OneOver2To32MinusOne : IEquatable<OneOver2To32MinusOne>, IStructuralEquatable, IComparable<OneOver2To32MinusOne>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Backing value for Instance; with an internal constructor, outside code gets
            /// instances only through here.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly OneOver2To32MinusOne SharedInstance = new OneOver2To32MinusOne();
            [DebuggerNonUserCode]
            internal OneOver2To32MinusOne() { }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static OneOver2To32MinusOne Instance { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return SharedInstance; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag { [DebuggerNonUserCode] get { return 0; } }

            /// <summary>
            /// Uses the same string-pool format (index 655) as the other two types.
            /// </summary>
            [DebuggerNonUserCode]
            [SpecialName]
            internal object DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<OneOver2To32MinusOne, string>>(new PrintfFormat<FSharpFunc<OneOver2To32MinusOne,string>,Unit,string,string,string>(Licensing.StringPool.ReadString(655))).Invoke(this); }
            #region Equality & Comparison
            /// <summary>
            /// Null sorts before any instance; two non-null instances compare as 0.
            /// </summary>
            public int CompareTo(OneOver2To32MinusOne obj)
            {
                if (this == null)
                {
                    return obj == null ? 0 : -1;
                }
                else
                {
                    if (obj == null) return 1;
                    return 0;
                }
            }
            public int CompareTo(object obj) { return CompareTo((OneOver2To32MinusOne)obj); }
            /// <summary>
            /// Ignores the comparer and compares only by nullness, as the typed overload does.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                OneOver2To32MinusOne obj_ = (OneOver2To32MinusOne)obj;
                if (this == null)
                {
                    return obj == null ? 0 : -1;
                }
                else
                {
                    if ((OneOver2To32MinusOne)obj == null) { return 1; }
                    return 0;
                }
            }
            /// <summary>
            /// Constant 0, matching an equality under which all instances are equal.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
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
            public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
            /// <summary>
            /// True for any instance of this type, false for null or another type.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this == null)
                {
                    return obj == null;
                }
                else
                {
                    if (obj is OneOver2To32MinusOne) { return true; }
                    return false;
                }
            }

            /// <summary>
            /// Ignores its argument; returns 1/4294967295 in double precision.
            /// </summary>
            public static double __oneover2to32minus1(double _arg1)
            {
                return 2.3283064370807974E-10;
            }

            /// <summary>
            /// Float literal, the same value the attribute emits for Single.
            /// </summary>
            public static float __oneover2to32minus1(float _arg2)
            {
                return 2.32830654E-10f;
            }
            public bool Equals(OneOver2To32MinusOne obj) { if (this == null) return obj == null; return obj != null; }
            public sealed override bool Equals(object obj)
            {
                OneOver2To32MinusOne obj_ = obj as OneOver2To32MinusOne;
                if (obj_ != null) { return Equals(obj_); }
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Emits 1/(2^32-1) with the same rules as OneOver2To32Attribute.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class OneOver2To32MinusOneAttribute : Attribute, Builders.ICustomCallBuilder
        {
            FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, MethodInfo method, FSharpList<Constructs.IRValue> args)
            {
                // Only an argument-less static call qualifies; any other call shape gets null.
                if (instance == null && args.TailOrNull == null)
                {
                    // The first generic argument decides between float and double.
                    var type = method.GetGenericArguments()[0];
                    var irType = Builders.IRTypeBuilder.Instance.Build(context, type);
                    if (irType.TryFloatingPoint != null)
                    {
                        // Single gets the float literal; other floating-point kinds get the double
                        // literal.
                        if (((irType).FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single))
                            return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, 2.32830654E-10f));
                        return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, 2.3283064370807974E-10));
                    }
                    return null;
                }
                return null;
            }
        }

        #endregion

        #region E

        /// <summary>
        /// Same shape again, for Euler's number e.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class EulerE : IEquatable<EulerE>, IStructuralEquatable, IComparable<EulerE>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Backing value for Instance.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly EulerE SharedInstance = new EulerE();
            [DebuggerNonUserCode]
            internal EulerE() { }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static EulerE Instance { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return SharedInstance; } }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag { [DebuggerNonUserCode] get { return 0; } }

            /// <summary>
            /// Same string-pool format (index 655) as the other types.
            /// </summary>
            [DebuggerNonUserCode]
            [SpecialName]
            internal object DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<EulerE,string>>(new PrintfFormat<FSharpFunc<EulerE,string>,Unit,string,string,string>(Licensing.StringPool.ReadString(655))).Invoke(this); }
            #region Equality & Comparison
            /// <summary>
            /// Null sorts first; any two instances compare equal.
            /// </summary>
            public int CompareTo(EulerE obj)
            {
                if (this == null)
                {
                    return obj == null ? 0 : -1;
                }
                else
                {
                    if (obj == null) return 1;
                    return 0;
                }
            }
            public int CompareTo(object obj) { return CompareTo((EulerE)obj); }
            public int CompareTo(object obj, IComparer comp)
            {
                EulerE obj_ = (EulerE)obj;
                if (this == null)
                {
                    return obj == null ? 0 : -1;
                }
                else
                {
                    if ((EulerE)obj == null) { return 1; }
                    return 0;
                }
            }
            /// <summary>
            /// Always 0, consistent with Equals.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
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
            public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
            /// <summary>
            /// True for any EulerE, false for null or another type.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this == null)
                {
                    return obj == null;
                }
                else
                {
                    if (obj is EulerE) { return true; }
                    return false;
                }
            }
            /// <summary>
            /// Ignores its argument; returns e in double precision.
            /// </summary>
            public static double __e(double _arg1)
            {
                return 2.7182818284590451;
            }

            /// <summary>
            /// Float literal for e, the same one the attribute emits for Single.
            /// </summary>
            public static float __e(float _arg2)
            {
                return 2.71828175f;
            }
            public bool Equals(EulerE obj) { if (this == null) return obj == null; return obj != null; }
            public sealed override bool Equals(object obj)
            {
                EulerE obj_ = obj as EulerE;
                if (obj_ != null) { return Equals(obj_); }
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Emits e as an IR constant under the same rules as the other two attributes.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class EulerEAttribute : Attribute, Builders.ICustomCallBuilder
        {
            FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, MethodInfo method, FSharpList<Constructs.IRValue> args)
            {
                // Rejects any call with an instance or arguments by returning null.
                if (instance == null && args.TailOrNull == null)
                {
                    var type = method.GetGenericArguments()[0];
                    var irType = Builders.IRTypeBuilder.Instance.Build(context, type);
                    // Non-floating-point type arguments get no constant.
                    if (irType.TryFloatingPoint != null)
                    {
                        // Single gets the float literal; other floating-point kinds get the double
                        // literal.
                        if (((irType).FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single))
                            return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, 2.71828175f));
                        return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, 2.7182818284590451));
                    }
                    return null;
                }
                return null;
            }
        }

        #endregion
    }
}
