/*
 * Lets GPU kernels call two inverse normal CDF variants, "sb" and "sb ex", and also run them on
 * the host. Each attribute implements ICustomCallBuilder: for a static call with exactly one
 * floating-point argument, it rebuilds a stored F# quotation with that argument spliced in and
 * lowers it to IR through IRInstructionBuilder. For any other call shape it returns None and
 * builds nothing. Each companion class is a single-case union with one shared Instance, under
 * which every non-null value is equal, and static methods that forward to SpecialFunction.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using static Alea.Builders;
using static Alea.Constructs;
using Licensing;

namespace Alea
{
    public static partial class LibDeviceEx
    {
        /// <summary>
        /// Custom call builder for the "sb" variant; it produces IR from a serialized quotation
        /// instead of compiling the called method's body.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class NormCdfInvSBAttribute : System.Attribute, ICustomCallBuilder
        {
            /// <summary>
            /// Returns None (null) to decline, or Some with the IR value built from the quotation
            /// that matches the argument's precision.
            /// </summary>
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> target, MethodInfo method, FSharpList<IRValue> arguments)
            {
                // A non-None target means an instance call, and a null tail means an empty
                // argument list; both are declined.
                if (target != null || arguments.TailOrNull == null)
                {
                    return null;
                }
                FSharpList<IRValue> rValueList = arguments;
                // The list is non-empty here, so a second tail means two or more arguments; only a
                // single-argument call goes on.
                if (rValueList.TailOrNull.TailOrNull != null)
                {
                    return null;
                }
                IRValue headOrDefault = rValueList.HeadOrDefault;
                IRType type = headOrDefault.Type;
                // Integer or other non-floating IR types are declined, so FloatingPoint below can
                // be read without a check.
                if (type.TryFloatingPoint == null)
                {
                    return null;
                }
                headOrDefault = rValueList.HeadOrDefault;
                // The floating-point kind tag is compared with a value read from embedded data; a
                // match takes the branch whose type table lists float, and anything else falls
                // through to the double branch.
                if (headOrDefault.Type.FloatingPoint.Kind.Tag == EmbeddedData.ReadInt32(64357))
                {
                    IRInstructionBuilder instance = IRInstructionBuilder.Instance;
                    Type type2 = typeof(DeviceMathFunctions);
                    var typeArray2 = new Type[6];
                    typeArray2[0x0] = typeof(SpecialFunction);
                    typeArray2[0x1] = typeof(float);
                    typeArray2[0x2] = typeof(Tuple<,>);
                    typeArray2[0x3] = typeof(string);
                    typeArray2[0x4] = typeof(Tuple<,,,,>);
                    typeArray2[0x5] = typeof(int);
                    var typeArray3 = new Type[0x0];
                    // The argument's expression is the only splice value, so the stored quotation
                    // is rebuilt around the caller's operand rather than a fixed input.
                    var exprArray = new FSharpExpr[] { headOrDefault.Properties3.Expr };
                    // The buffer is sized from a length stored in embedded data, then filled from
                    // the packed block that follows it.
                    var buffer = new byte[EmbeddedData.ReadInt32(64401)];
                    EmbeddedData.CopyPackedBlock(buffer, 64405);
                    // The two type tables must list the referenced types in exactly the order the
                    // serialized quotation indexes them; reordering or dropping an entry breaks
                    // deserialization.
                    FSharpExpr arg = FSharpExpr.Deserialize40(type2, typeArray2, typeArray3, exprArray, buffer);
                    return FSharpOption<IRValue>.Some(instance.BuildExpr(context, arg));
                }
                // Fallback branch: same steps as above but with double in the type table and a
                // different serialized quotation.
                IRInstructionBuilder builder3 = IRInstructionBuilder.Instance;
                Type type3 = typeof(DeviceMathFunctions);
                var typeArray = new Type[6];
                typeArray[0x0] = typeof(SpecialFunction);
                typeArray[0x1] = typeof(double);
                typeArray[0x2] = typeof(Tuple<,>);
                typeArray[0x3] = typeof(string);
                typeArray[0x4] = typeof(Tuple<,,,,>);
                typeArray[0x5] = typeof(int);
                var typeArray4 = new Type[0x0];
                var exprArray2 = new FSharpExpr[] { headOrDefault.Properties3.Expr };
                var buffer2 = new byte[EmbeddedData.ReadInt32(64901)];
                EmbeddedData.CopyPackedBlock(buffer2, 64905);
                FSharpExpr expr2 = FSharpExpr.Deserialize40(type3, typeArray, typeArray4, exprArray2, buffer2);
                return FSharpOption<IRValue>.Some(builder3.BuildExpr(context, expr2));
            }
        }

        /// <summary>
        /// Single-case union for the "sb" variant. Its value carries no data, so equality, ordering
        /// and hashing depend only on whether a reference is null.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class NormCdfInvSB : IEquatable<NormCdfInvSB>, System.Collections.IStructuralEquatable, IComparable<NormCdfInvSB>, IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Shared value returned by Default; the internal constructor keeps outside code from
            /// creating other instances.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly NormCdfInvSB Instance = new NormCdfInvSB();

            [DebuggerNonUserCode]
            internal NormCdfInvSB()
            {
            }

            /// <summary>
            /// The only union case, case 0, which always hands back the shared Instance.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static NormCdfInvSB Default
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return Instance;
                }
            }

            /// <summary>
            /// With one case there is nothing to tell apart, so the tag is fixed at 0.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    return 0;
                }
            }

            /// <summary>
            /// Used by the DebuggerDisplay attribute; formats this value with an F# printf format
            /// taken from the string pool.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal string DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<NormCdfInvSB, string>>(new PrintfFormat<FSharpFunc<NormCdfInvSB, string>, Unit, string, string, string>(StringPool.ReadString(655))).Invoke(this);
            }

            /// <summary>
            /// Any two non-null values compare equal (0), and a null argument sorts below this
            /// value (1).
            /// </summary>
            public int CompareTo(NormCdfInvSB obj)
            {
                if (this != null)
                {
                    return (!Object.ReferenceEquals(obj, null) ? 0 : 1);
                }
                return (!Object.ReferenceEquals(obj, null) ? -1 : 0);
            }

            /// <summary>
            /// The cast throws InvalidCastException for an object of another type; a null object
            /// gives 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((NormCdfInvSB)obj);
            }

            /// <summary>
            /// The comparer is not used, since the value has no fields to compare.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                NormCdfInvSB other = (NormCdfInvSB)obj;
                if (this != null)
                {
                    return (!Object.ReferenceEquals(other, null) ? 0 : 1);
                }
                return (!Object.ReferenceEquals(other, null) ? -1 : 0);
            }

            /// <summary>
            /// Every value hashes to 0, which agrees with all non-null values being equal.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    return 0;
                }
                return 0;
            }

            [DebuggerNonUserCode]
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// True for any object of this type, whichever reference it is, and false for null or
            /// any other type.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    return obj is NormCdfInvSB;
                }
                return obj == null;
            }

            /// <summary>
            /// Host-side double overload; it calls SpecialFunction directly instead of going
            /// through the IR builder.
            /// </summary>
            public static double __normcdfinv_sb(double x)
            {
                return SpecialFunction.normcdfinv_sb(x);
            }

            /// <summary>
            /// Host-side single-precision overload, forwarding to the float routine in
            /// SpecialFunction.
            /// </summary>
            public static float __normcdfinv_sb(float x)
            {
                return SpecialFunction.normcdfinvf_sb(x);
            }

            /// <summary>
            /// Non-null means equal, because the type has no state to compare.
            /// </summary>
            public bool Equals(NormCdfInvSB obj)
            {
                if (this != null)
                {
                    return !Object.ReferenceEquals(obj, null);
                }
                return Object.ReferenceEquals(obj, null);
            }

            /// <summary>
            /// A null object or one of another type yields false; otherwise the typed Equals
            /// decides.
            /// </summary>
            [DebuggerNonUserCode]
            public sealed override bool Equals(object obj)
            {
                NormCdfInvSB other = obj as NormCdfInvSB;
                if (!Object.ReferenceEquals(other, null))
                {
                    return this.Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// Builder for the "sb ex" variant, with the same argument checks as NormCdfInvSBAttribute
        /// but its own embedded quotations.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class NormCdfInvSBExAttribute : System.Attribute, ICustomCallBuilder
        {
            /// <summary>
            /// Declines a call with a target, no arguments, two or more arguments, or a
            /// non-floating argument type by returning None.
            /// </summary>
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> target, MethodInfo method, FSharpList<IRValue> arguments)
            {
                if (target != null || arguments.TailOrNull == null)
                {
                    return null;
                }
                FSharpList<IRValue> rValueList = arguments;
                if (rValueList.TailOrNull.TailOrNull != null)
                {
                    return null;
                }
                IRValue headOrDefault = rValueList.HeadOrDefault;
                IRType type = headOrDefault.Type;
                if (type.TryFloatingPoint == null)
                {
                    return null;
                }
                headOrDefault = rValueList.HeadOrDefault;
                // Selects the branch whose type table lists float when the kind tag matches the
                // embedded value; otherwise the double branch below runs.
                if (headOrDefault.Type.FloatingPoint.Kind.Tag == EmbeddedData.ReadInt32(65428))
                {
                    IRInstructionBuilder instance = IRInstructionBuilder.Instance;
                    Type type2 = typeof(DeviceMathFunctions);
                    var typeArray2 = new Type[6];
                    typeArray2[0x0] = typeof(SpecialFunction);
                    typeArray2[0x1] = typeof(float);
                    typeArray2[0x2] = typeof(Tuple<,>);
                    typeArray2[0x3] = typeof(string);
                    typeArray2[0x4] = typeof(Tuple<,,,,>);
                    typeArray2[0x5] = typeof(int);
                    var typeArray3 = new Type[0x0];
                    // The caller's argument expression is the single splice filling the
                    // quotation's hole.
                    var exprArray = new FSharpExpr[] { headOrDefault.Properties3.Expr };
                    var buffer = new byte[EmbeddedData.ReadInt32(65472)];
                    EmbeddedData.CopyPackedBlock(buffer, 65476);
                    FSharpExpr arg = FSharpExpr.Deserialize40(type2, typeArray2, typeArray3, exprArray, buffer);
                    return FSharpOption<IRValue>.Some(instance.BuildExpr(context, arg));
                }
                // Double fallback, built from a separate embedded block with double listed in the
                // type table.
                IRInstructionBuilder builder3 = IRInstructionBuilder.Instance;
                Type type3 = typeof(DeviceMathFunctions);
                var typeArray = new Type[6];
                typeArray[0x0] = typeof(SpecialFunction);
                typeArray[0x1] = typeof(double);
                typeArray[0x2] = typeof(Tuple<,>);
                typeArray[0x3] = typeof(string);
                typeArray[0x4] = typeof(Tuple<,,,,>);
                typeArray[0x5] = typeof(int);
                var typeArray4 = new Type[0x0];
                var exprArray2 = new FSharpExpr[] { headOrDefault.Properties3.Expr };
                var buffer2 = new byte[EmbeddedData.ReadInt32(65972)];
                EmbeddedData.CopyPackedBlock(buffer2, 65976);
                FSharpExpr expr2 = FSharpExpr.Deserialize40(type3, typeArray, typeArray4, exprArray2, buffer2);
                return FSharpOption<IRValue>.Some(builder3.BuildExpr(context, expr2));
            }
        }

        /// <summary>
        /// Single-case union for the "sb ex" variant, holding no data; it behaves exactly like
        /// NormCdfInvSB under equality, ordering and hashing.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class NormCdfInvSBEx : IEquatable<NormCdfInvSBEx>, System.Collections.IStructuralEquatable, IComparable<NormCdfInvSBEx>, IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Shared singleton that Default returns.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly NormCdfInvSBEx Instance = new NormCdfInvSBEx();

            [DebuggerNonUserCode]
            internal NormCdfInvSBEx()
            {
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static NormCdfInvSBEx Default
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return Instance;
                }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    return 0;
                }
            }

            [SpecialName]
            [DebuggerNonUserCode]
            internal string DebugDisplay()
            {
                // Formats the value for the debugger display using the same pooled format as
                // NormCdfInvSB.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<NormCdfInvSBEx, string>>(new PrintfFormat<FSharpFunc<NormCdfInvSBEx, string>, Unit, string, string, string>(StringPool.ReadString(655))).Invoke(this);
            }

            /// <summary>
            /// Non-null values compare as 0, and a null argument yields 1.
            /// </summary>
            public int CompareTo(NormCdfInvSBEx obj)
            {
                if (this != null)
                {
                    return (!Object.ReferenceEquals(obj, null) ? 0 : 1);
                }
                return (!Object.ReferenceEquals(obj, null) ? -1 : 0);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((NormCdfInvSBEx)obj);
            }

            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                NormCdfInvSBEx other = (NormCdfInvSBEx)obj;
                if (this != null)
                {
                    return (!Object.ReferenceEquals(other, null) ? 0 : 1);
                }
                return (!Object.ReferenceEquals(other, null) ? -1 : 0);
            }

            /// <summary>
            /// Constant hash of 0, matching the rule that all non-null values are equal.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    return 0;
                }
                return 0;
            }

            [DebuggerNonUserCode]
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Type test only: any object of this type is equal to this one, and null is not.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    return obj is NormCdfInvSBEx;
                }
                return obj == null;
            }

            /// <summary>
            /// Host-side double entry, which forwards to the extended double routine in
            /// SpecialFunction.
            /// </summary>
            public static double __normcdfinv_sbex(double x)
            {
                return SpecialFunction.normcdfinv_sb_ex(x);
            }

            public static float __normcdfinv_sbex(float x)
            {
                return SpecialFunction.normcdfinvf_sb(x);
            }

            /// <summary>
            /// Equality ignores identity and only checks that the other reference is not null.
            /// </summary>
            public bool Equals(NormCdfInvSBEx obj)
            {
                if (this != null)
                {
                    return !object.ReferenceEquals(obj, null);
                }
                return object.ReferenceEquals(obj, null);
            }

            /// <summary>
            /// Objects of another type, or null, give false before the typed Equals runs.
            /// </summary>
            [DebuggerNonUserCode]
            public sealed override bool Equals(object obj)
            {
                NormCdfInvSBEx other = obj as NormCdfInvSBEx;
                if (!object.ReferenceEquals(other, null))
                {
                    return this.Equals(other);
                }
                return false;
            }
        }
    }
}
