/*
 * Supplies a NaN test in two forms: a custom-call attribute that, during IR module building, turns
 * a one-argument floating-point call into IR built from a serialized F# quotation, and a host-side
 * path based on ordinary .NET NaN checks. In the IR path, `Build` checks the call's shape, picks
 * one of two serialized quotations by floating-point kind, splices the argument's expression into
 * it, and hands the result to `IRInstructionBuilder`. On the host side, `IsNanHost` is a singleton
 * value whose `op_Dollar` overloads use the argument type to choose a predicate object that wraps
 * `double.IsNaN` or `float.IsNaN`.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Alea.CUDA;
using static Alea.CUDA.Constructs;

namespace Alea.CUDA.Utilities
{
    public static partial class LibDeviceEx
    {
        /// <summary>
        /// Check if a number is a NaN.
        /// </summary>
        [Serializable]
        public class IsNanAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Returns Some with the built IR value only for a call with no target object and
            /// exactly one floating-point argument; every other shape returns null, which is how F#
            /// represents None for this option type. Single-precision arguments take one quotation,
            /// and any other floating-point kind takes the second.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<IRValue> Builders.ICustomCallBuilder.Build(
                Contexts.IRModuleBuildingContext ctx,
                Microsoft.FSharp.Core.FSharpOption<IRValue> irObject,
                System.Reflection.MethodInfo _,
                Microsoft.FSharp.Collections.FSharpList<IRValue> irParams)
            {
                // `irObject == null` means there is no target object. On an F# list, `TailOrNull`
                // is null only for the empty list, so these two tests together mean exactly one
                // parameter. For [x], the tail is [] (not null) and the tail of that is null, so
                // the test passes. For [x; y], the second tail is [y], so it fails.
                if (irObject == null && irParams.TailOrNull != null && irParams.TailOrNull.TailOrNull == null)
                {
                    var arg = irParams.HeadOrDefault;
                    var type = arg.Type;
                    // `TryFloatingPoint` is an F# option, and null is None. An integer or other
                    // non-float argument therefore skips both branches and reaches the final
                    // `return null`.
                    if (type.TryFloatingPoint != null)
                    {
                        // This reads the same head element as before, so `arg` is unchanged here.
                        arg = irParams.HeadOrDefault;
                        // Only `Single` selects this branch. Any other floating-point kind falls
                        // through to the second quotation below.
                        if (arg.Type.FloatingPoint.Kind == Alea.CUDA.Common.FloatingPointKind.Single)
                        {
                            // `Deserialize` rebuilds a quotation from the Latin-1 bytes of the
                            // string, where code page 28591 maps each character to one byte of the
                            // same value. The argument's expression is passed as its only splice,
                            // and the built instruction is then emitted into `ctx`.
                            return Microsoft.FSharp.Core.FSharpOption<IRValue>.Some(Alea.CUDA.Builders.IRInstructionBuilder.Instance.Build(
                                ctx,
                                Microsoft.FSharp.Quotations.FSharpExpr.Deserialize(typeof(LibDeviceEx), Microsoft.FSharp.Collections.FSharpList<Type>.Empty, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>.Cons(arg.Properties.Expr, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>.Empty), Encoding.GetEncoding(28591).GetBytes("\u0001\u001fMicrosoft.FSharp.Core.Operators\u0001NFSharp.Core, Version=4.3.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a\u0001\rop_Inequality\u0001\fSystem.Int32\u0001\u0000\u0001\u0013Alea.CUDA.LibDevice\u0001\u0001.\u0001\u000b__nv_isnanf\u0001\rSystem.Single\u0001\u000eSystem.Tuple`2\u0001\rSystem.String\u0001\u000eSystem.Tuple`5\u0001\nDebugRange\u0001KC:\\Users\\user1\\Documents\\Projects\\alea\\src\\Alea.CUDA\\Utilities.LibDevice.fs\u0000\u0080\u00d5\u0005\u0000\u0001\u0000\u0001\u0002\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0001\u0000\u0001\u0005\u0006\u0007\u0000\u0000\u0001\u0003\u0001\u0002\b\u0004\u0000\u0000\u0000\u0001\u0000\u0014\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0000\u0001\u0000\b\u0001\u0001\u0002\t\u0004\u0001\u0001\u0002\n\u0004\u0000\u0001\u0001\u0002\u000b\u0004\u0001\u0001\u0002\n\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0000\u0001\u0000\f\f\u0001\u0001\u0002\n\u0004\u0000\u0000\u0000\u0001\u0000\b\u0001\u0001\u0002\u000b\u0004\u0001\u0001\u0002\n\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0001\u0000\f\r\u0001\u0001\u0002\n\u0004\u0000\u0000\u0000\u0001\u0000\u0014\u0081\u00b4\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0001\u0000\u0014[\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0001\u0000\u0014\u0081\u00b4\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0001\u0000\u0014|\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0000\u0000\u0000"))));
                        }
                        // This is the non-`Single` path. It has the same steps as above, with a
                        // different serialized quotation.
                        return Microsoft.FSharp.Core.FSharpOption<IRValue>.Some(Alea.CUDA.Builders.IRInstructionBuilder.Instance.Build(
                            ctx,
                            Microsoft.FSharp.Quotations.FSharpExpr.Deserialize(typeof(LibDeviceEx), Microsoft.FSharp.Collections.FSharpList<Type>.Empty, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>.Cons(arg.Properties.Expr, Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>.Empty), Encoding.GetEncoding(28591).GetBytes("\u0001\u001fMicrosoft.FSharp.Core.Operators\u0001NFSharp.Core, Version=4.3.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a\u0001\rop_Inequality\u0001\fSystem.Int32\u0001\u0000\u0001\u0013Alea.CUDA.LibDevice\u0001\u0001.\u0001\u000b__nv_isnand\u0001\rSystem.Double\u0001\u000eSystem.Tuple`2\u0001\rSystem.String\u0001\u000eSystem.Tuple`5\u0001\nDebugRange\u0001KC:\\Users\\user1\\Documents\\Projects\\alea\\src\\Alea.CUDA\\Utilities.LibDevice.fs\u0000\u0080\u00d5\u0005\u0000\u0001\u0000\u0001\u0002\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0001\u0000\u0001\u0005\u0006\u0007\u0000\u0000\u0001\u0003\u0001\u0002\b\u0004\u0000\u0000\u0000\u0001\u0000\u0014\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0000\u0001\u0000\b\u0001\u0001\u0002\t\u0004\u0001\u0001\u0002\n\u0004\u0000\u0001\u0001\u0002\u000b\u0004\u0001\u0001\u0002\n\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0000\u0001\u0000\f\f\u0001\u0001\u0002\n\u0004\u0000\u0000\u0000\u0001\u0000\b\u0001\u0001\u0002\u000b\u0004\u0001\u0001\u0002\n\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0001\u0000\f\r\u0001\u0001\u0002\n\u0004\u0000\u0000\u0000\u0001\u0000\u0014\u0081\u00b3\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0001\u0000\u0014[\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0001\u0000\u0014\u0081\u00b3\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0001\u0000\u0014|\u0001\u0001\u0002\u0003\u0004\u0000\u0000\u0000\u0000\u0000\u0000"))));
                    }
                }
                // None tells the caller that this builder produced no IR for the call.
                return null;
            }
        }

        /// <summary>
        /// This is a single-case value with no fields. All instances compare equal and hash alike,
        /// and its `op_Dollar` overloads return host-side NaN predicates chosen by the argument
        /// type.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto), DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public class IsNanHost : IEquatable<IsNanHost>, System.Collections.IStructuralEquatable, IComparable<IsNanHost>, IComparable, System.Collections.IStructuralComparable
        {
            #region Construction
        
            /// <summary>
            /// This is the shared instance returned by `Instance`. The constructor is internal, so
            /// code outside the assembly obtains values only through that property.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly IsNanHost _unique_IsNanHost = new IsNanHost();

            [MethodImpl(MethodImplOptions.NoInlining)]
            [DebuggerNonUserCode]
            internal IsNanHost() { }
        
            /// <summary>
            /// Returns the same shared object on every call.
            /// </summary>
            [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static IsNanHost Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return IsNanHost._unique_IsNanHost; }
            }
            #endregion

            #region Data tags representation

            /// <summary>
            /// The type has only one case, so the tag is always 0.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return 0; }
            }

            #endregion

            #region Debug display

            /// <summary>
            /// Formats this value with the F# "%+A" structured printer for the debugger display.
            /// </summary>
            [DebuggerNonUserCode, SpecialName]
            internal object __DebugDisplay()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<
                    Microsoft.FSharp.Core.FSharpFunc<IsNanHost, string>>(
                        new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<IsNanHost, string>, Microsoft.FSharp.Core.Unit, string, string, IsNanHost>("%+A"))
                            .Invoke(this);
            }

            #endregion

            #region IStructural* members

            /// <summary>
            /// Inside an instance method, `this` is never null, so the first branch always runs.
            /// The result is 0 for any other instance and 1 for a null `obj`, meaning this value
            /// orders after null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(IsNanHost obj)
            {
                if (this is IsNanHost) { if (obj is IsNanHost) { return 0; } else { return 1; } }
                else { if (obj is IsNanHost) { return -1; } else { return 0; } }
            }

            /// <summary>
            /// The cast throws InvalidCastException for an object of another type. Null casts
            /// cleanly and gives 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj)
            {
                return this.CompareTo((IsNanHost)obj);
            }

            /// <summary>
            /// The comparer is not consulted. The result matches the typed `CompareTo`, including
            /// the cast exception for foreign types.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                IsNanHost targetInfo = (IsNanHost)obj;
                if (this is IsNanHost) { if (targetInfo is IsNanHost) { return 0; } else { return 1; } }
                else { if (targetInfo is IsNanHost) { return -1; } else { return 0; } }
            }

            /// <summary>
            /// Always returns 0. This is consistent with every instance being equal, and the
            /// comparer is not used.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this is IsNanHost) { int _unique_IsNanHost = 0; _unique_IsNanHost = 0; return _unique_IsNanHost; } else { return 0; }
            }

            /// <summary>
            /// Delegates to the structural overload, so the hash is 0.
            /// </summary>
            [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining)]
            public override sealed int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Returns true for any `IsNanHost` and false for null or any other type. The comparer
            /// is ignored.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                if (this is IsNanHost) return (obj is IsNanHost);
                else return (obj == null);
            }
            #endregion

            #region Operators

            /// <summary>
            /// The double argument only selects this overload by its static type, and its value is
            /// ignored. The caller applies the returned function to get the answer, for example
            /// true for 0.0/0.0 and false for positive infinity.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)][SpecialName]
            public static Microsoft.FSharp.Core.FSharpFunc<double, bool> op_Dollar(IsNanHost IsNanHost, double _arg2)
            {
                return new IsNanDoubleFunction();
            }

            /// <summary>
            /// This is the `float` counterpart. It returns a fresh `IsNanSingleFunction` and
            /// likewise ignores the value passed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)][SpecialName]
            public static Microsoft.FSharp.Core.FSharpFunc<float, bool> op_Dollar(IsNanHost IsNanHost, float _arg4)
            {
                return new IsNanSingleFunction();
            }
            #endregion

            #region Equality comparison
            /// <summary>
            /// True for any non-null instance and false for null, matching the object-based
            /// overloads.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(IsNanHost obj)
            {
                if (this is IsNanHost) return (obj is IsNanHost);
                else return (obj == null);
            }

            /// <summary>
            /// The `as` cast turns both null and objects of other types into null, so those return
            /// false before the typed `Equals` is reached.
            /// </summary>
            [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining)]
            public override sealed bool Equals(object obj)
            {
                IsNanHost targetInfo = obj as IsNanHost;
                if (targetInfo == null) return false;
                return this.Equals(targetInfo);
            }
            #endregion
        }
        /// <summary>
        /// This is the host-side double predicate. NaN is the only value not equal to itself, and
        /// `double.IsNaN` returns true for every NaN bit pattern.
        /// </summary>
        [Serializable]
        internal class IsNanDoubleFunction : Microsoft.FSharp.Core.FSharpFunc<double, bool>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IsNanDoubleFunction() { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool Invoke(double arg00)
            {
                return double.IsNaN(arg00);
            }
        }

        /// <summary>
        /// This is the host-side single-precision predicate. For example, `float.NaN` gives true,
        /// and 1f or `float.PositiveInfinity` gives false.
        /// </summary>
        [Serializable]
        internal class IsNanSingleFunction : Microsoft.FSharp.Core.FSharpFunc<float, bool>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IsNanSingleFunction() { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool Invoke(float arg00)
            {
                return float.IsNaN(arg00);
            }
        }
    }
}
