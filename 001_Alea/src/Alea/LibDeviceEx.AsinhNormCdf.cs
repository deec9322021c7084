/*
 * Maps asinh and normal-CDF calls onto device library routines while IR is being built, and gives
 * host-side versions of both. Each attribute implements ICustomCallBuilder. For a static call with
 * one floating-point argument, it picks the single- or double-precision routine by the argument's
 * kind. It wraps the argument's expression in a quoted call to that routine and builds the call in
 * the given context. Asinh and NormCDF each expose one shared instance and float and double
 * overloads of their function.
 */
using System;
using System.Reflection;
using static Alea.Builders;
using static Alea.Constructs;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class LibDeviceEx
    {
        [Serializable]
        public class AsinhAttribute : Attribute, ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> self, MethodInfo methodInfo, FSharpList<IRValue> arguments)
            {
                // Only static calls (no receiver) with exactly one argument are rewritten; any
                // other shape falls through to the final return.
                if (self == null && arguments.Length == 1)
                {
                    var arg = arguments[0];
                    var t = arg.Type;
                    // A null TryFloatingPoint means the argument is not a floating-point type, so
                    // integer arguments are left unhandled.
                    if (t.TryFloatingPoint != null)
                    {
                        MethodInfo method;
                        // Single selects the routine with the f suffix; every other floating-point
                        // kind takes the double routine.
                        if (arg.Type.FloatingPoint.Kind == FloatingPointKind.Single)
                            method = typeof(LibDevice).GetMethod("__nv_asinhf", new[] { typeof(float) });
                        else
                            method = typeof(LibDevice).GetMethod("__nv_asinh", new[] { typeof(double) });

                        // The argument list has one element, the argument's own expression, so the
                        // routine receives the caller's value unchanged before the IR builder
                        // turns the call into an instruction.
                        FSharpExpr expr = FSharpExpr.Call(method, FSharpList<FSharpExpr>.Cons(arg.Properties3.Expr, FSharpList<FSharpExpr>.Empty));
                        return FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.Build(ctx, expr));
                    }
                }
                // A null FSharpOption is F#'s None, telling the caller that this builder produced
                // nothing.
                return null;
            }
        }

        [Serializable]
        public sealed class Asinh
        {
            /// <summary>
            /// The constructor is internal, so outside the assembly this instance, reached through
            /// Instance, is the only one.
            /// </summary>
            internal static readonly Asinh Singleton = new Asinh();

            internal Asinh()
            {
            }

            public static Asinh Instance
            {
                get { return Singleton; }
            }

            public static double __asinh(double x)
            {
                return LibDevice.__nv_asinh(x);
            }

            public static float __asinh(float x)
            {
                // The result is cast to float to match this overload's return type.
                return (float)LibDevice.__nv_asinh(x);
            }
        }

        [Serializable]
        public class NormCDFAttribute : Attribute, ICustomCallBuilder
        {
            /// <summary>
            /// Same steps as AsinhAttribute.Build, but it selects the normcdf routines.
            /// </summary>
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> self, MethodInfo methodInfo, FSharpList<IRValue> arguments)
            {
                if (self == null && arguments.Length == 1)
                {
                    var arg = arguments[0];
                    var t = arg.Type;
                    if (t.TryFloatingPoint != null)
                    {
                        MethodInfo method;
                        if (arg.Type.FloatingPoint.Kind == FloatingPointKind.Single)
                            method = typeof(LibDevice).GetMethod("__nv_normcdff", new[] { typeof(float) });
                        else
                            method = typeof(LibDevice).GetMethod("__nv_normcdf", new[] { typeof(double) });

                        FSharpExpr expr = FSharpExpr.Call(method, FSharpList<FSharpExpr>.Cons(arg.Properties3.Expr, FSharpList<FSharpExpr>.Empty));
                        return FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.Build(ctx, expr));
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Builds __normcdf_as the way NormCDF builds __normcdf: as a call to the device library's
        /// normal cumulative distribution routine of the argument's precision.
        /// </summary>
        [Serializable]
        public class NormCdfASAttribute : NormCDFAttribute
        {
        }

        [Serializable]
        public sealed class NormCDF
        {
            internal static readonly NormCDF Singleton = new NormCDF();

            internal NormCDF()
            {
            }

            public static NormCDF Instance
            {
                get { return Singleton; }
            }

            public static double __normcdf(double x)
            {
                // On the host this calls SpecialFunction.normcdf_erf, not the device routine the
                // attribute selects.
                return SpecialFunction.normcdf_erf(x);
            }

            public static float __normcdf(float x)
            {
                return (float)SpecialFunction.normcdf_erf(x);
            }
        }
    }
}
