/*
 * Lets the IR compiler turn NaN-producing and NaN-testing calls into IR. Two attribute classes
 * implement a custom call builder. Each one receives the optional call target, the called method
 * and the argument list, and returns Some IR value or None to decline. NanAttribute emits a
 * single- or double-precision NaN constant. IsNanAttribute deserializes an embedded quotation with
 * the argument spliced in and builds it into IR. Nan and IsNan are stateless singletons with
 * structural equality in the F# union style, and each carries host-side versions of its operation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using Licensing;

namespace Alea
{
    /// <summary>
    /// Implements NVIDIA CUDA's libdevice-related stuff. See https://docs.nvidia.com/cuda/libdevice-users-guide/index.html#axzz4VcboWbST.
    /// </summary>
    public static partial class LibDeviceEx
    {
        /// <summary>
        /// Compiles the <code>__nan</code> intrinsics into NaN constants.
        /// </summary>
        [Serializable]
        public class NanAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// The builder answers only a static call with no arguments. Because there is no
            /// argument to take a type from, the NaN type comes from the first generic type
            /// argument of the called method.
            /// </summary>
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext moduleBuildingCtx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> callTarget, MethodInfo methodInfo, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> @object)
            {
                // F# option None is represented as null, so a null callTarget means the call has
                // no target object.
                if (callTarget == null && @object.IsEmpty)
                {
                    var type = methodInfo.GetGenericArguments()[0];
                    var irType = Builders.IRTypeBuilder.Instance.Build(moduleBuildingCtx, type);
                    // TryFloatingPoint is an F# option, so null means the built IR type is not
                    // floating point and the call falls through to None.
                    if (irType.TryFloatingPoint != null)
                    {
                        if (irType.FloatingPoint.Kind.IsSingle)
                        {
                            // Evaluating 0.0f/0 divides zero by zero in float arithmetic, which
                            // yields NaN. Any floating kind that is not single takes the double
                            // branch.
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(moduleBuildingCtx, 0.0f/0));
                        }
                        else
                        {
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(moduleBuildingCtx, 0.0/0));
                        }
                    }
                }
                // Returning None tells the caller that this builder does not handle the call.
                return null;
            }
        }

        /// <summary>
        /// Flags intrinsics <code>__nan</code>.
        /// </summary>
        [Serializable]
        public sealed class Nan : IEquatable<Nan>, System.Collections.IStructuralEquatable, IComparable<Nan>, IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// This is the single shared instance, and the internal constructor limits who can make
            /// more. Equality does not rely on identity either way.
            /// </summary>
            internal static readonly Nan SharedValue = new Nan();

            internal Nan()
            {
            }

            public static Nan Instance
            {
                get { return SharedValue; }
            }

            public int Tag
            {
                get { return 0; }
            }

            public int CompareTo(Nan obj)
            {
                // Every non-null Nan compares equal, because the type has one case and no fields;
                // null gives 1.
                return obj != null ? 0 : 1;
            }

            public int CompareTo(object obj)
            {
                return CompareTo((Nan)obj);
            }

            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                return (Nan)obj != null ? 0 : 1;
            }

            /// <summary>
            /// The constant hash stays consistent with Equals, which treats every Nan as equal.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                return 0;
            }

            public override int GetHashCode()
            {
                return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                return obj is Nan;
            }

            /// <summary>
            /// These are host-side NaN producers for each precision, and the argument is ignored.
            /// </summary>
            public static double __nan(double _arg1) { return double.NaN; }
            public static float __nan(float _arg2) { return float.NaN; }

            public bool Equals(Nan obj)
            {
                return obj != null;
            }

            public override bool Equals(object obj)
            {
                var other = obj as Nan;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// Compiles the intrinsics <code>__isnan</code> into corresponding instructions.
        /// </summary>
        [Serializable]
        public class IsNanAttribute : Attribute, Builders.ICustomCallBuilder
        {
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext moduleBuildingCtx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> callTarget, MethodInfo methodinfo, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
            {
                // Only a static call with exactly one argument is handled: the list must be
                // non-empty and its tail empty.
                if (callTarget == null && !args.IsEmpty && args.Tail.IsEmpty)
                {
                    var arg = args.Head;
                    var argType = arg.Type;
                    if (argType.TryFloatingPoint != null)
                    {
                        if (args.Head.Type.FloatingPoint.Kind.IsSingle)
                        {
                            // The two integers are passed as the length key and the block key of
                            // the embedded serialized expression for single precision. The double
                            // case uses its own pair.
                            var expr = DeserializeIsNanExpr(typeof(float), arg, 54327, 54331);
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRInstructionBuilder.Instance.BuildExpr(moduleBuildingCtx, expr));
                        }
                        else
                        {
                            var expr = DeserializeIsNanExpr(typeof(double), arg, 55211, 55215);
                            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRInstructionBuilder.Instance.BuildExpr(moduleBuildingCtx, expr));
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// The method reads a serialized quotation from embedded data and deserializes it with
            /// the argument's own expression spliced in. The result is an F# expression that
            /// BuildExpr turns into IR instructions.
            /// </summary>
            private static Microsoft.FSharp.Quotations.FSharpExpr DeserializeIsNanExpr(Type floatType, Constructs.IRValue arg, int lengthKey, int blobKey)
            {
                // Serialized quotations refer to types by position in this array, so its order and
                // the floatType slot must match the data being read.
                var types = new Type[]
                {
                    typeof(Microsoft.FSharp.Core.Operators),
                    typeof(int),
                    typeof(LibDevice),
                    floatType,
                    typeof(Tuple<,>),
                    typeof(string),
                    typeof(Tuple<,,,,>)
                };
                // The argument's quotation is the only splice, so it fills splice index 0 of the
                // deserialized expression.
                var splices = new Microsoft.FSharp.Quotations.FSharpExpr[] { arg.Properties3.Expr };
                // The buffer is sized from the stored length and then filled from the packed
                // block, so both keys must refer to the same data.
                var blob = new byte[EmbeddedData.ReadInt32(lengthKey)];
                EmbeddedData.CopyPackedBlock(blob, blobKey);
                return Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(DeviceMathFunctions), types, new Type[0], splices, blob);
            }
        }

        /// <summary>
        /// Flags intrinsics <code>__isnan</code>.
        /// </summary>
        [Serializable]
        public sealed class IsNan : IEquatable<IsNan>, System.Collections.IStructuralEquatable, IComparable<IsNan>, IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// This is the shared singleton; IsNan mirrors Nan, with the same equality, hashing and
            /// ordering rules.
            /// </summary>
            internal static readonly IsNan SharedValue = new IsNan();

            internal IsNan()
            {
            }

            public static IsNan Instance
            {
                get { return SharedValue; }
            }

            public int Tag
            {
                get { return 0; }
            }

            public int CompareTo(IsNan obj)
            {
                // Any non-null IsNan compares equal and null gives 1, because the type has no
                // state.
                return obj != null ? 0 : 1;
            }

            public int CompareTo(object obj)
            {
                return CompareTo((IsNan)obj);
            }

            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                return (IsNan)obj != null ? 0 : 1;
            }

            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                return 0;
            }

            public override int GetHashCode()
            {
                return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                return obj is IsNan;
            }

            /// <summary>
            /// These are host-side NaN tests for the two precisions that IsNanAttribute compiles.
            /// </summary>
            public static bool __isnan(double x) { return double.IsNaN(x); }
            public static bool __isnan(float x) { return float.IsNaN(x); }

            public bool Equals(IsNan obj)
            {
                return obj != null;
            }

            public override bool Equals(object obj)
            {
                var other = obj as IsNan;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }
    }
}
