/*
 * Computes reciprocal square root and inverse hyperbolic sine on the host for double and float,
 * and supplies an attribute that turns a one-argument asinh call into device IR. RsqrtHost and
 * AsinhHost carry no data: their op_Dollar overloads pick, by the static type of the second
 * argument, a function object that does the arithmetic on the CPU. AsinhAttribute implements
 * ICustomCallBuilder. When it sees a static call with one floating-point argument, it deserializes
 * a stored quotation, splices in that argument's expression and passes the result to
 * IRInstructionBuilder. Every instance of a host type equals every other, hashes to 0 and compares
 * as 0, so any instance can stand in for another.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using static Alea.CUDA.Builders;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;

namespace Alea.CUDA.Utilities
{
    public static partial class LibDeviceEx
    {
        public partial class RsqrtHost : IStructuralEquatable, IEquatable<LibDeviceEx.RsqrtHost>, IComparable<LibDeviceEx.RsqrtHost>, IStructuralComparable, IComparable
        {
            /// <summary>
            /// Builds the debugger text by reading a printf-style format from the resource string
            /// table at a fixed key and applying it to this instance.
            /// </summary>
            [SpecialName, DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LibDeviceEx.RsqrtHost, string>>(new PrintfFormat<FSharpFunc<LibDeviceEx.RsqrtHost, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(253124))).Invoke(this);
            }

            /// <summary>
            /// Any non-null RsqrtHost orders equal to this one because the type has no fields to
            /// compare; null sorts before this, giving 1.
            /// </summary>
            public int CompareTo(LibDeviceEx.RsqrtHost obj)
            {
                if (obj != null)
                {
                    return 0;
                }
                return 1;
            }

            /// <summary>
            /// A direct cast, so an object of another type throws InvalidCastException. Null casts
            /// fine and reaches the typed overload, which returns 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((LibDeviceEx.RsqrtHost)obj);
            }

            /// <summary>
            /// The comparer is ignored because there are no fields to pass it to; the result
            /// matches the typed CompareTo.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                LibDeviceEx.RsqrtHost other = (LibDeviceEx.RsqrtHost)obj;
                if (other != null)
                {
                    return 0;
                }
                return 1;
            }

            /// <summary>
            /// A constant hash is consistent with Equals, which treats all RsqrtHost instances as
            /// equal.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return 0;
            }

            /// <summary>
            /// Routes through the comparer overload so both hash paths return the same 0.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// True for any RsqrtHost, including a different instance, and false for null or other
            /// types.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                return obj is LibDeviceEx.RsqrtHost;
            }

            /// <summary>
            /// The double argument's value is never read; it only selects this overload. A new
            /// RsqrtDoubleFunction is returned on each call.
            /// </summary>
            [SpecialName]
            public static FSharpFunc<double, double> op_Dollar(LibDeviceEx.RsqrtHost RsqrtHost, double _arg2)
            {
                return new LibDeviceEx.RsqrtDoubleFunction();
            }

            /// <summary>
            /// Float twin of the overload above: the argument picks the single-precision function
            /// object and its value is unused.
            /// </summary>
            [SpecialName]
            public static FSharpFunc<float, float> op_Dollar(LibDeviceEx.RsqrtHost RsqrtHost, float _arg4)
            {
                return new LibDeviceEx.RsqrtSingleFunction();
            }

            /// <summary>
            /// Only a null argument makes this false, since instances carry no state.
            /// </summary>
            public bool Equals(LibDeviceEx.RsqrtHost obj)
            {
                return obj != null;
            }

            /// <summary>
            /// The as-cast turns both null and objects of other types into false before the typed
            /// Equals runs.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                LibDeviceEx.RsqrtHost other = obj as LibDeviceEx.RsqrtHost;
                if (other != null)
                {
                    return this.Equals(other);
                }
                return false;
            }
        }

        [Serializable]
        internal class RsqrtDoubleFunction : FSharpFunc<double, double>
        {
            internal RsqrtDoubleFunction()
            {
            }

            /// <summary>
            /// Worked value: x = 4.0 gives 1.0 / 2.0 = 0.5. Zero gives positive infinity, -0.0
            /// gives negative infinity, and a negative x gives NaN because Math.Sqrt returns NaN.
            /// </summary>
            public override double Invoke(double x)
            {
                return 1.0 / Math.Sqrt(x);
            }
        }

        [Serializable]
        internal class RsqrtSingleFunction : FSharpFunc<float, float>
        {
            internal RsqrtSingleFunction()
            {
            }

            /// <summary>
            /// The square root is taken in double and narrowed to float before the float division.
            /// For example, x = 4f gives 2.0 then 1.0f / 2.0f = 0.5f.
            /// </summary>
            public override float Invoke(float x)
            {
                return 1.0f / (float)Math.Sqrt((double)x);
            }
        }

        /// <summary>
        /// Custom call builder attached as an attribute: it emits IR for an asinh call during
        /// module building instead of leaving it as an ordinary method call.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class AsinhAttribute : Attribute, ICustomCallBuilder
        {
            /// <summary>
            /// A null return means None, meaning no IR was built. That happens for instance calls,
            /// for zero or more than one argument, and for an argument that is not floating point.
            /// </summary>
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> irParams)
            {
                // A non-null tail means the list has at least one element, and a null second tail
                // means it has no more than one, so exactly one argument passes.
                if (irObject == null
                    && irParams.TailOrNull != null
                    && irParams.TailOrNull.TailOrNull == null)
                {
                    // Safe to take the head here because the check above proved the list holds one
                    // element.
                    IRValue arg = irParams.HeadOrDefault;
                    // TryFloatingPoint is null for non-floating types, so integers and other types
                    // fall through to the null return.
                    if (arg.Type.TryFloatingPoint != null)
                    {
                        Type qualifyingType = typeof(LibDeviceEx);
                        // The argument's quotation expression becomes the single splice value,
                        // filling the hole left in the stored quotation.
                        FSharpList<FSharpExpr> args = FSharpList<FSharpExpr>.Cons(arg.Properties.Expr, FSharpList<FSharpExpr>.Empty);
                        // Single-precision arguments take this branch; every other floating-point
                        // kind uses the second byte table below.
                        if (arg.Type.FloatingPoint.Kind.Tag == Alea.CUDA.Common.FloatingPointKind.Tags.Single)
                        {
                            // Deserializes the single-precision byte table against LibDeviceEx
                            // with no splice types, then turns the rebuilt expression into an IR
                            // value wrapped in Some.
                            return FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.Build(ctx, FSharpExpr.Deserialize(qualifyingType, FSharpList<Type>.Empty, args, new byte[]
                            {
                                1, 19, 65, 108, 101, 97, 46, 67, 85, 68, 65, 46, 76, 105, 98, 68, 101, 118, 105, 99, 101,
                                1, 1, 46, 1, 11, 95, 95, 110, 118, 95, 97, 115, 105, 110, 104, 102,
                                1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 105, 110, 103, 108, 101, 1, 0,
                                1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 50,
                                1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103,
                                1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53,
                                1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110, 116, 51, 50,
                                1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101,
                                1, 75, 67, 58, 92, 85, 115, 101, 114, 115, 92, 71, 117, 101, 115, 116, 92,
                                68, 111, 99, 117, 109, 101, 110, 116, 115, 92, 80, 114, 111, 106, 101, 99, 116, 115, 92,
                                97, 108, 101, 97, 92, 115, 114, 99, 92, 65, 108, 101, 97, 46, 67, 85, 68, 65, 92,
                                85, 116, 105, 108, 105, 116, 105, 101, 115, 46, 76, 105, 98, 68, 101, 118, 105, 99, 101, 46, 102, 115,
                                0, 128, 186, 5, 0, 1, 0, 1, 2, 0, 0, 1, 3, 1, 2, 3, 4, 0, 0, 0,
                                1, 0, 8, 1, 1, 2, 5, 4, 1, 1, 2, 6, 4, 0, 1, 1, 2, 7, 4, 1, 1, 2, 6, 4, 0,
                                1, 1, 2, 8, 4, 0, 1, 1, 2, 8, 4, 0, 1, 1, 2, 8, 4, 0, 1, 1, 2, 8, 4, 0, 0, 0, 0,
                                1, 0, 12, 9, 1, 1, 2, 6, 4, 0, 0, 0,
                                1, 0, 8, 1, 1, 2, 7, 4, 1, 1, 2, 6, 4, 0,
                                1, 1, 2, 8, 4, 0, 1, 1, 2, 8, 4, 0, 1, 1, 2, 8, 4, 0, 1, 1, 2, 8, 4, 0, 0, 0,
                                1, 0, 12, 10, 1, 1, 2, 6, 4, 0, 0, 0,
                                1, 0, 20, 130, 0, 1, 1, 2, 8, 4, 0, 0, 0,
                                1, 0, 20, 91, 1, 1, 2, 8, 4, 0, 0, 0,
                                1, 0, 20, 130, 0, 1, 1, 2, 8, 4, 0, 0, 0,
                                1, 0, 20, 111, 1, 1, 2, 8, 4, 0, 0, 0, 0, 0, 0
                            })));
                        }
                        // Same path as the single branch with the other byte table, used for any
                        // floating-point kind that is not Single.
                        return FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.Build(ctx, FSharpExpr.Deserialize(qualifyingType, FSharpList<Type>.Empty, args, new byte[]
                        {
                            1, 19, 65, 108, 101, 97, 46, 67, 85, 68, 65, 46, 76, 105, 98, 68, 101, 118, 105, 99, 101,
                            1, 1, 46, 1, 10, 95, 95, 110, 118, 95, 97, 115, 105, 110, 104,
                            1, 13, 83, 121, 115, 116, 101, 109, 46, 68, 111, 117, 98, 108, 101, 1, 0,
                            1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 50,
                            1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103,
                            1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53,
                            1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110, 116, 51, 50,
                            1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101,
                            1, 75, 67, 58, 92, 85, 115, 101, 114, 115, 92, 71, 117, 101, 115, 116, 92,
                            68, 111, 99, 117, 109, 101, 110, 116, 115, 92, 80, 114, 111, 106, 101, 99, 116, 115, 92,
                            97, 108, 101, 97, 92, 115, 114, 99, 92, 65, 108, 101, 97, 46, 67, 85, 68, 65, 92,
                            85, 116, 105, 108, 105, 116, 105, 101, 115, 46, 76, 105, 98, 68, 101, 118, 105, 99, 101, 46, 102, 115,
                            0, 128, 186, 5, 0, 1, 0, 1, 2, 0, 0, 1, 3, 1, 2, 3, 4, 0, 0, 0,
                            1, 0, 8, 1, 1, 2, 5, 4, 1, 1, 2, 6, 4, 0, 1, 1, 2, 7, 4, 1, 1, 2, 6, 4, 0,
                            1, 1, 2, 8, 4, 0, 1, 1, 2, 8, 4, 0, 1, 1, 2, 8, 4, 0, 1, 1, 2, 8, 4, 0, 0, 0, 0,
                            1, 0, 12, 9, 1, 1, 2, 6, 4, 0, 0, 0,
                            1, 0, 8, 1, 1, 2, 7, 4, 1, 1, 2, 6, 4, 0,
                            1, 1, 2, 8, 4, 0, 1, 1, 2, 8, 4, 0, 1, 1, 2, 8, 4, 0, 1, 1, 2, 8, 4, 0, 0, 0,
                            1, 0, 12, 10, 1, 1, 2, 6, 4, 0, 0, 0,
                            1, 0, 20, 129, 255, 1, 1, 2, 8, 4, 0, 0, 0,
                            1, 0, 20, 91, 1, 1, 2, 8, 4, 0, 0, 0,
                            1, 0, 20, 129, 255, 1, 1, 2, 8, 4, 0, 0, 0,
                            1, 0, 20, 110, 1, 1, 2, 8, 4, 0, 0, 0, 0, 0, 0
                        })));
                    }
                }
                // Reached when the call shape or argument type does not match, so no IR is
                // produced.
                return null;
            }
        }

        /// <summary>
        /// Has a single case and no fields. One shared instance is exposed through Instance, and
        /// the debugger shows it through __DebugDisplay.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class AsinhHost : IStructuralEquatable, IEquatable<LibDeviceEx.AsinhHost>, IComparable<LibDeviceEx.AsinhHost>, IStructuralComparable, IComparable
        {
            /// <summary>
            /// The only instance built by this type. It is created once by the static constructor
            /// and hidden from the debugger view.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly LibDeviceEx.AsinhHost _unique_AsinhHost;

            /// <summary>
            /// Runs before the first use of AsinhHost, so Instance never returns null.
            /// </summary>
            static AsinhHost()
            {
                AsinhHost._unique_AsinhHost = new LibDeviceEx.AsinhHost();
            }

            [DebuggerNonUserCode]
            internal AsinhHost()
            {
            }

            /// <summary>
            /// Always returns the same object, so reference equality holds between separate reads.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
            public static LibDeviceEx.AsinhHost Instance
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return AsinhHost._unique_AsinhHost;
                }
            }

            /// <summary>
            /// Always 0, since the type has only one case.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    return 0;
                }
            }

            /// <summary>
            /// Uses a format string read from the resource table at its own key, separate from
            /// RsqrtHost's, and applies it to this instance.
            /// </summary>
            [SpecialName, DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LibDeviceEx.AsinhHost, string>>(new PrintfFormat<FSharpFunc<LibDeviceEx.AsinhHost, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(253140))).Invoke(this);
            }

            /// <summary>
            /// With no fields, every non-null AsinhHost compares equal; null gives 1.
            /// </summary>
            public int CompareTo(LibDeviceEx.AsinhHost obj)
            {
                if (obj != null)
                {
                    return 0;
                }
                return 1;
            }

            /// <summary>
            /// Objects of other types throw InvalidCastException at the cast; null reaches the
            /// typed overload and yields 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((LibDeviceEx.AsinhHost)obj);
            }

            /// <summary>
            /// The comparer is unused; the outcome matches the typed CompareTo.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                LibDeviceEx.AsinhHost other = (LibDeviceEx.AsinhHost)obj;
                if (other != null)
                {
                    return 0;
                }
                return 1;
            }

            /// <summary>
            /// Matches Equals, which treats every AsinhHost as equal, so a constant hash is
            /// required for correct dictionary behaviour.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return 0;
            }

            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Type check only: true for any AsinhHost and false for null.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                return obj is LibDeviceEx.AsinhHost;
            }

            /// <summary>
            /// Dispatch on the second argument's type: a double selects the double function object,
            /// and the value itself is ignored.
            /// </summary>
            [SpecialName]
            public static FSharpFunc<double, double> op_Dollar(LibDeviceEx.AsinhHost AsinhHost, double _arg2)
            {
                return new LibDeviceEx.AsinhDoubleFunction();
            }

            /// <summary>
            /// The float argument selects the single-precision function object; a fresh one is
            /// created on every call.
            /// </summary>
            [SpecialName]
            public static FSharpFunc<float, float> op_Dollar(LibDeviceEx.AsinhHost AsinhHost, float _arg4)
            {
                return new LibDeviceEx.AsinhSingleFunction();
            }

            /// <summary>
            /// Returns false only for null.
            /// </summary>
            public bool Equals(LibDeviceEx.AsinhHost obj)
            {
                return obj != null;
            }

            /// <summary>
            /// Other types and null give false without reaching the typed Equals.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                LibDeviceEx.AsinhHost other = obj as LibDeviceEx.AsinhHost;
                if (other != null)
                {
                    return this.Equals(other);
                }
                return false;
            }
        }

        [Serializable]
        internal class AsinhDoubleFunction : FSharpFunc<double, double>
        {
            internal AsinhDoubleFunction()
            {
            }

            /// <summary>
            /// Delegates the arithmetic to LibDevice.__nv_asinh, so the host result follows that
            /// method rather than Math.
            /// </summary>
            public override double Invoke(double x)
            {
                return LibDevice.__nv_asinh(x);
            }
        }

        [Serializable]
        internal class AsinhSingleFunction : FSharpFunc<float, float>
        {
            internal AsinhSingleFunction()
            {
            }

            /// <summary>
            /// The float goes to LibDevice.__nv_asinh and the result is cast back to float, so any
            /// wider intermediate precision is narrowed here.
            /// </summary>
            public override float Invoke(float x)
            {
                return (float)LibDevice.__nv_asinh(x);
            }
        }
    }
}
