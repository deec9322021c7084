/*
 * Lowers calls to sincos and pow onto the matching LibDevice functions, choosing the single- or
 * double-precision variant from the type of the first argument. When the IR builder asks either
 * attribute to build a call, it first checks the call's shape. On a match it builds an F#
 * quotation that calls LibDevice and hands it to the shared instruction builder, which produces
 * the IR value. Otherwise it returns None, so no custom lowering happens. The singleton SinCos and
 * Pow types also carry host-side __sincos and __pow overloads that compute the same results,
 * mostly through System.Math.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using Q = Microsoft.FSharp.Quotations.FSharpExpr;
namespace Alea
{
    public static partial class LibDeviceEx
    {
        /// <summary>
        /// Custom call builder for sine and cosine calls that return their results through two
        /// reference cells.
        /// </summary>
        [Serializable]
        public class SinCosAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Produces a value only for a static call with exactly three arguments whose first
            /// argument is floating point. The first argument is the angle, and the second and
            /// third are the sine and cosine output cells, passed on unchanged.
            /// </summary>
            FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> argument, MethodInfo method, FSharpList<Constructs.IRValue> args)
            {
                // An F# None option is represented as null, so this branch is taken only when
                // there is no receiver, that is, for a static call.
                if (argument == null)
                {
                    // Checks that the argument list has exactly three elements. For example, [x;
                    // s; c] passes, while [x; s] fails at the third IsCons and [x; s; c; d] fails
                    // at the final IsEmpty.
                    if ((args.IsCons && args.Tail.IsCons && args.Tail.Tail.IsCons && args.Tail.Tail.Tail.IsEmpty))
                    {
                        var x = args.Head;
                        // A non-null TryFloatingPoint means x is a float or a double. Any other
                        // type, such as an integer, falls through to the None result at the end.
                        var isFloat = x.Type.TryFloatingPoint != null;
                        if (isFloat)
                        {
                            var sref = args.Tail.Head;
                            var cref = args.Tail.Tail.Head;
                            // Single precision selects the f-suffixed LibDevice function. Every
                            // other floating-point kind is sent to the double version.
                            if (x.Type.FloatingPoint.Kind.IsSingle)
                            {
                                var irBuilder = Builders.IRInstructionBuilder.Instance;
                                // GetMethod needs the exact parameter types, including
                                // FSharpRef<float> for the output cells, to pick this overload.
                                // The quotation reuses each operand's own expression from
                                // Properties3.Expr, so BuildExpr lowers an ordinary LibDevice call
                                // in the current module context.
                                var expr = Q.Call(typeof(LibDevice).GetMethod("__nv_sincosf", new[] { typeof(float), typeof(FSharpRef<float>), typeof(FSharpRef<float>) }), ListModule.OfArray(new[] { x.Properties3.Expr, sref.Properties3.Expr, cref.Properties3.Expr }));
                                return FSharpOption<Constructs.IRValue>.Some(irBuilder.BuildExpr(context, expr));
                            }
                            else
                            {
                                var irBuilder = Builders.IRInstructionBuilder.Instance;
                                var expr = Q.Call(typeof(LibDevice).GetMethod("__nv_sincos", new[] { typeof(double), typeof(FSharpRef<double>), typeof(FSharpRef<double>) }), ListModule.OfArray(new[] { x.Properties3.Expr, sref.Properties3.Expr, cref.Properties3.Expr }));
                                return FSharpOption<Constructs.IRValue>.Some(irBuilder.BuildExpr(context, expr));
                            }
                        }
                    }
                }
                // Returning null yields None, which tells the caller this builder produced no
                // value for the call.
                return null;
            }
        }

        /// <summary>
        /// Single-case type with one shared instance. Every comparison, equality and hash treats
        /// any two instances as identical.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay28(),nq}")]
        public sealed class SinCos : IEquatable<SinCos>, System.Collections.IStructuralEquatable, IComparable<SinCos>, IComparable, System.Collections.IStructuralComparable
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly SinCos Singleton = new SinCos();

            [DebuggerNonUserCode]
            internal SinCos() { }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static SinCos Instance
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get { return Singleton; }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [DebuggerNonUserCode]
                get { return 0; }
            }

            [SpecialName]
            [DebuggerNonUserCode]
            internal string __DebugDisplay28() { return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<SinCos, string>, Unit, string, string>("Other Case Of SinCos")).Invoke(this); }
            /// <summary>
            /// Returns 0 for any non-null argument and 1 for null, because the receiver of an
            /// instance call is never null here.
            /// </summary>
            public int CompareTo(SinCos obj) { return this != null ? (obj != null ? 0 : 1) : (obj != null ? -1 : 0); }

            public int CompareTo(object obj) { return CompareTo((SinCos)obj); }
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                var objTemp = (SinCos)obj;
                return this != null ? (objTemp != null ? 0 : 1) : (objTemp != null ? -1 : 0);
            }
            /// <summary>
            /// Every instance hashes to 0, which is consistent with all instances comparing equal.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp) { return this == null ? 0 : 0; }

            public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                // Any SinCos object counts as equal. Null or another type does not.
                return this != null ? obj is SinCos : obj == null;
            }
            /// <summary>
            /// Host double-precision version, which writes Math.Sin(x) and Math.Cos(x) into the two
            /// cells. For example, x = 0 stores 0 and 1.
            /// </summary>
            public static void __sincos(Double x, Microsoft.FSharp.Core.FSharpRef<Double> sref, Microsoft.FSharp.Core.FSharpRef<Double> cref)
            {
                sref.contents = Math.Sin(x);
                cref.contents = Math.Cos(x);
            }

            /// <summary>
            /// The float overload does not use System.Math. It forwards directly to the LibDevice
            /// single-precision function.
            /// </summary>
            public static void __sincos(float x, Microsoft.FSharp.Core.FSharpRef<float> sref, Microsoft.FSharp.Core.FSharpRef<float> cref)
            {
                LibDevice.__nv_sincosf(x, sref, cref);
            }
            public bool Equals(SinCos obj)
            {
                return this != null ? obj != null : obj == null;
            }

            public sealed override bool Equals(object obj)
            {
                // The cast with as makes null and objects of other types fall to the false branch.
                var objTemp = obj as SinCos;
                if (objTemp != null)
                {
                    return Equals(objTemp);
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Custom call builder for pow calls, following the same pattern as SinCosAttribute but
        /// with two arguments.
        /// </summary>
        [Serializable]
        public class PowAttribute : Attribute, Builders.ICustomCallBuilder
        {
            FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> argument, MethodInfo method, FSharpList<Constructs.IRValue> args)
            {
                if (argument == null)
                {
                    // Matches a list of exactly two arguments, for example [x; y]. One or three
                    // arguments return None.
                    if ((args.IsCons) && (args.Tail.IsCons) && (args.Tail.Tail.IsEmpty))
                    {
                        var x = args.Head;
                        var isFloat = x.Type.TryFloatingPoint != null;
                        if (isFloat)
                        {
                            var y = args.Tail.Head;
                            // x1 is the same head element as x and is read again from the list.
                            var x1 = args.Head;
                            // The precision of the base alone decides between __nv_powf and
                            // __nv_pow, and y is passed unchanged.
                            if (x1.Type.FloatingPoint.Kind.IsSingle)
                            {
                                var irBuilder = Builders.IRInstructionBuilder.Instance;
                                var expr = Q.Call(typeof(LibDevice).GetMethod("__nv_powf", new[] { typeof(float), typeof(float) }), ListModule.OfArray(new[] { x1.Properties3.Expr, y.Properties3.Expr }));
                                return FSharpOption<Constructs.IRValue>.Some(irBuilder.BuildExpr(context, expr));
                            }
                            else
                            {
                                var irBuilder = Builders.IRInstructionBuilder.Instance;
                                var expr = Q.Call(typeof(LibDevice).GetMethod("__nv_pow", new[] { typeof(double), typeof(double) }), ListModule.OfArray(new[] { x1.Properties3.Expr, y.Properties3.Expr }));
                                return FSharpOption<Constructs.IRValue>.Some(irBuilder.BuildExpr(context, expr));
                            }
                        }
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Singleton counterpart of SinCos for pow, with the same all-instances-equal comparison,
        /// equality and hashing.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public sealed class Pow : IEquatable<Pow>, System.Collections.IStructuralEquatable, IComparable<Pow>, IComparable, System.Collections.IStructuralComparable
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly Pow Singleton = new Pow();

            [DebuggerNonUserCode]
            internal Pow() { }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static Pow Instance
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get { return Singleton; }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag { [DebuggerNonUserCode] get { return 0; } }

            [DebuggerNonUserCode]
            [SpecialName]
            internal string __DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<Pow, string>, Unit, string, string>("Other Case Of Pow")).Invoke(this); }
            public int CompareTo(Pow obj) { return this != null ? (obj != null ? 0 : 1) : (obj != null ? -1 : 0); }

            public int CompareTo(object obj) { return CompareTo((Pow)obj); }
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                var objTemp = (Pow)obj;
                return this != null ? (objTemp != null ? 0 : 1) : (objTemp != null ? -1 : 0);
            }
            public int GetHashCode(System.Collections.IEqualityComparer comp) { return this == null ? 0 : 0; }

            public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                return this != null ? obj is Pow : obj == null;
            }
            /// <summary>
            /// Host double-precision power, which delegates to Math.Pow. For example, 2.0 and 10.0
            /// give 1024.0.
            /// </summary>
            public static double __pow(double x, double y)
            {
                return Math.Pow(x, y);
            }

            /// <summary>
            /// The float arguments are widened to double, computed by Math.Pow, and then narrowed.
            /// For example, 2f and 0.5f give 1.4142135623730951, which becomes 1.4142135f.
            /// </summary>
            public static float __pow(float x, float y)
            {
                return (float)Math.Pow(x, y);
            }
            public bool Equals(Pow obj)
            {
                // Returns true for any non-null Pow and false for null.
                return this != null ? obj != null : obj == null;
            }

            public sealed override bool Equals(object obj)
            {
                // A null or non-Pow argument makes objTemp null, so the result is false.
                var objTemp = obj as Pow;
                if (objTemp != null)
                {
                    return Equals(objTemp);
                }
                else
                    return false;
            }
        }
    }
}
