/*
 * Supplies the constants pi, the square root of two pi and two to the power minus thirty-two in
 * single and double precision, both for host code and for IR building. On the host, the op_Dollar
 * overloads of PiHost and Sqrt2PiHost choose a float or double constant function by the static
 * type of their second argument, and the returned function gives the value when invoked with unit.
 * For IR building, the TwoToNeg32 and Sqrt2Pi attributes act as custom call builders that replace
 * a static, argument-free generic call with an IR constant of the generic argument's
 * floating-point type. The host types compare, hash and test equal as if every instance were the
 * same value.
 */
namespace Alea.CUDA.Utilities
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Alea.CUDA;
    using Alea.CUDA.Utilities;

    public static partial class LibDeviceEx
    {
        public partial class PiHost : IComparable<LibDeviceEx.PiHost>, IEquatable<LibDeviceEx.PiHost>, IStructuralEquatable, IStructuralComparable, IComparable
        {
          /// <summary>
          /// Every PiHost ranks equal to every other, and the IComparer is never consulted; a
          /// non-null argument of another type makes the cast throw InvalidCastException.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public int CompareTo(object obj, IComparer comp)
          {
            LibDeviceEx.PiHost piHost = (LibDeviceEx.PiHost) obj;
            // The else branch orders null before an instance: null against an instance gives -1,
            // and null against null gives 0.
            if (this != null)
            {
              if ((LibDeviceEx.PiHost) obj != null)
                return 0;
              return 1;
            }
            else
            {
              if ((LibDeviceEx.PiHost) obj != null)
                return -1;
              return 0;
            }
          }

          /// <summary>
          /// Returns 0 for any PiHost and 1 for null, so null sorts first.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public int CompareTo(LibDeviceEx.PiHost obj)
          {
            return obj != null ? 0 : 1;
          }

          /// <summary>
          /// Casts and defers to the typed overload, so null yields 1 and another type throws
          /// InvalidCastException.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public int CompareTo(object obj)
          {
            return this.CompareTo((LibDeviceEx.PiHost) obj);
          }

          /// <summary>
          /// The hash is the constant 0 for every instance, which keeps it consistent with Equals
          /// treating all instances as equal.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public int GetHashCode(IEqualityComparer comp)
          {
            if (this != null)
            {
              int num = 0;
              num = 0;
              return num;
            }
            return 0;
          }

          /// <summary>
          /// Routes through the structural overload with F#'s generic equality comparer, so both
          /// hash paths give 0.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public sealed override int GetHashCode()
          {
            return ((IStructuralEquatable) this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
          }

          /// <summary>
          /// True for any PiHost and false for any other type or null; the comparer is ignored.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public bool Equals(object obj, IEqualityComparer comp)
          {
            if (this != null)
            {
              if (obj is LibDeviceEx.PiHost)
                return true;
              return false;
            }
            else
              return obj == null;
          }

          /// <summary>Value representing the mathematical constant PI</summary>
          [SpecialName]
          [MethodImpl(MethodImplOptions.NoInlining)]
          public static FSharpFunc<Unit, double> op_Dollar(LibDeviceEx.PiHost PiHost, double _arg2)
          {
            // Only the static type of the double argument selects this overload, and its value is
            // never read; each call allocates a new function object.
            return new LibDeviceEx.PiDoubleFunc();
          }

          /// <summary>Value representing the mathematical constant PI</summary>
          [SpecialName]
          [MethodImpl(MethodImplOptions.NoInlining)]
          public static FSharpFunc<Unit, float> op_Dollar(LibDeviceEx.PiHost PiHost, float _arg4)
          {
            // Passing a float picks this overload and so the single-precision constant.
            return new LibDeviceEx.PiSingleFunc();
          }

          /// <summary>
          /// Any two non-null PiHost values are equal, and null is unequal to this one.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public bool Equals(LibDeviceEx.PiHost obj)
          {
            if (this != null)
              return obj != null;
            return obj == null;
          }

          /// <summary>
          /// The as-cast turns null and other types into false before the typed check runs.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public sealed override bool Equals(object obj)
          {
            LibDeviceEx.PiHost piHost = obj as LibDeviceEx.PiHost;
            if (piHost != null)
              return this.Equals(piHost);
            return false;
          }
        }

        /// <summary>
        /// Function object whose Invoke ignores its unit argument and returns pi as a double.
        /// </summary>
        [Serializable]
        internal class PiDoubleFunc : FSharpFunc<Unit, double>
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal PiDoubleFunc()
          {
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          public override double Invoke(Unit unitVar0)
          {
            return 3.141592653589793;
          }
        }

        [Serializable]
        internal class PiSingleFunc : FSharpFunc<Unit, float>
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal PiSingleFunc()
          {
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          public override float Invoke(Unit unitVar0)
          {
            // The double value of pi rounded to the nearest float.
            return 3.1415927f;
          }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class TwoToNeg32Attribute : Attribute, Builders.ICustomCallBuilder
        {
          /// <summary>
          /// A static call without arguments becomes the constant of the floating-point type
          /// given as the method's type argument.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, MethodInfo info, FSharpList<Constructs.IRValue> irParams)
          {
            // An instance call, or a call with any argument, is not handled and yields None; an
            // empty FSharpList has a null TailOrNull, so only zero-argument calls pass.
            if ((irObject != null) || (irParams.TailOrNull != null)) return null;
            // The IR type is built from the method's first generic argument, so the called method
            // must be generic, or index 0 throws.
            var irType = Builders.IRTypeBuilder.Instance.Build(ctx, info.GetGenericArguments()[0]);
            // A type argument that is not floating-point yields None rather than a constant.
            if (irType.TryFloatingPoint == null) return null;
            // For Single, the float literal is 2^-32 = 1 / 4294967296, which a float holds exactly
            // because it is a power of two.
            if (irType.FloatingPoint.Kind.Tag == Alea.CUDA.Common.FloatingPointKind.Tags.Single) return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 2.3283064E-10f));
            // Every other floating-point kind gets 2^-32 as a double, 2.3283064365386963e-10.
            return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 2.3283064365386963E-10));
          }
        }

        /// <summary>
        /// Single-case F# union that stands for the square root of two pi on the host, with one
        /// shared instance exposed through Instance.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public class Sqrt2PiHost : IComparable<LibDeviceEx.Sqrt2PiHost>, IEquatable<LibDeviceEx.Sqrt2PiHost>, IStructuralEquatable, IStructuralComparable, IComparable
        {
          
          /// <summary>
          /// Set once in the static constructor and returned by Instance.
          /// </summary>
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          internal static readonly LibDeviceEx.Sqrt2PiHost _unique_Sqrt2PiHost;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          [DebuggerNonUserCode]
          public static LibDeviceEx.Sqrt2PiHost Instance
          {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get
            {
              return LibDeviceEx.Sqrt2PiHost._unique_Sqrt2PiHost;
            }
          }

          /// <summary>
          /// Always 0, the index of the only union case.
          /// </summary>
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          [DebuggerNonUserCode]
          public int Tag
          {
            [DebuggerNonUserCode]
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
              return 0;
            }
          }

          /// <summary>
          /// Builds the debugger display text through F# printf formatting, with this instance as
          /// the argument.
          /// </summary>
          [SpecialName]
          [MethodImpl(MethodImplOptions.NoInlining)]
          [DebuggerNonUserCode]
          internal object __DebugDisplay()
          {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LibDeviceEx.Sqrt2PiHost, string>>(new PrintfFormat<FSharpFunc<LibDeviceEx.Sqrt2PiHost, string>, Unit, string, string, string>("Sqrt2PiHost.{17D322B2-5616-40ed-AC51-842D7B3C28E2}")).Invoke(this);
          }

          /// <summary>
          /// Uses the same ordering as PiHost: instances tie at 0, and null ranks below any
          /// instance.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public int CompareTo(LibDeviceEx.Sqrt2PiHost obj)
          {
            if (this != null)
            {
              if (obj != null)
                return 0;
              return 1;
            }
            else
            {
              if (obj != null)
                return -1;
              return 0;
            }
          }

          /// <summary>
          /// Casts and calls the typed overload, so another type throws InvalidCastException.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public int CompareTo(object obj)
          {
            return this.CompareTo((LibDeviceEx.Sqrt2PiHost) obj);
          }

          /// <summary>
          /// Repeats the typed comparison after a cast, and the comparer argument is unused.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public int CompareTo(object obj, IComparer comp)
          {
            LibDeviceEx.Sqrt2PiHost sqrt2PiHost = (LibDeviceEx.Sqrt2PiHost) obj;
            if (this != null)
            {
              if ((LibDeviceEx.Sqrt2PiHost) obj != null)
                return 0;
              return 1;
            }
            else
            {
              if ((LibDeviceEx.Sqrt2PiHost) obj != null)
                return -1;
              return 0;
            }
          }

          /// <summary>
          /// Returns the constant hash 0 for all instances, consistent with Equals treating them
          /// all as equal.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public int GetHashCode(IEqualityComparer comp)
          {
            if (this != null)
            {
              int num = 0;
              num = 0;
              return num;
            }
            return 0;
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          public sealed override int GetHashCode()
          {
            return ((IStructuralEquatable) this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
          }

          /// <summary>
          /// True only when obj is a Sqrt2PiHost; the comparer is unused.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public bool Equals(object obj, IEqualityComparer comp)
          {
            if (this != null)
            {
              if (obj is LibDeviceEx.Sqrt2PiHost)
                return true;
              return false;
            }
            else
              return obj == null;
          }

          /// <summary>
          /// Any non-null Sqrt2PiHost is equal to this one.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public bool Equals(LibDeviceEx.Sqrt2PiHost obj)
          {
            if (this != null)
              return obj != null;
            return obj == null;
          }

          /// <summary>
          /// The double argument's type picks this overload and its value is ignored; when invoked,
          /// the result returns sqrt(2 pi) in double precision.
          /// </summary>
          [SpecialName]
          [MethodImpl(MethodImplOptions.NoInlining)]
          public static FSharpFunc<Unit, double> op_Dollar(LibDeviceEx.Sqrt2PiHost Sqrt2PiHost, double _arg2)
          {
            return new LibDeviceEx.Sqrt2PiDoubleFunc();
          }
          
          /// <summary>
          /// Float counterpart of the double overload, returning the single-precision constant.
          /// </summary>
          [SpecialName]
          [MethodImpl(MethodImplOptions.NoInlining)]
          public static FSharpFunc<Unit, float> op_Dollar(LibDeviceEx.Sqrt2PiHost Sqrt2PiHost, float _arg4)
          {
            return new LibDeviceEx.Sqrt2PiSingleFunc();
          }          
          
          /// <summary>
          /// Null and arguments that are not a Sqrt2PiHost give false.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public sealed override bool Equals(object obj)
          {
            LibDeviceEx.Sqrt2PiHost sqrt2PiHost = obj as LibDeviceEx.Sqrt2PiHost;
            if (sqrt2PiHost != null)
              return this.Equals(sqrt2PiHost);
            return false;
          }

          /// <summary>
          /// Creates the single instance before the first static member access, so Instance never
          /// returns null.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          static Sqrt2PiHost()
          {
            LibDeviceEx.Sqrt2PiHost._unique_Sqrt2PiHost = new LibDeviceEx.Sqrt2PiHost();
          }

          [DebuggerNonUserCode]
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal Sqrt2PiHost()
          {
          }
        }

        /// <summary>
        /// Ignores its unit argument and returns sqrt(2 pi).
        /// </summary>
        [Serializable]
        internal class Sqrt2PiDoubleFunc : FSharpFunc<Unit, double>
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal Sqrt2PiDoubleFunc()
          {
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          public override double Invoke(Unit unitVar0)
          {
            // Equals the square root of 2 × 3.141592653589793 = 6.283185307179586.
            return 2.5066282746310007;
          }
        }

        [Serializable]
        internal class Sqrt2PiSingleFunc : FSharpFunc<Unit, float>
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal Sqrt2PiSingleFunc()
          {
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          public override float Invoke(Unit unitVar0)
          {
            // The double value rounded to the nearest float.
            return 2.5066283f;
          }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class Sqrt2PiAttribute : Attribute, Builders.ICustomCallBuilder
        {
          /// <summary>
          /// A static call without arguments becomes the constant of the floating-point type
          /// given as the method's type argument.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, MethodInfo info, FSharpList<Constructs.IRValue> irParams)
          {
            // Only a static call with no arguments is handled; any instance or argument yields
            // None.
            if ((irObject != null) || (irParams.TailOrNull != null)) return null;
            // The target type is the method's first generic argument, built into an IR type.
            var irType = Builders.IRTypeBuilder.Instance.Build(ctx, info.GetGenericArguments()[0]);
            // Gives no constant when the type argument is not floating-point.
            if (irType.TryFloatingPoint == null) return null;
            // Single gets the float constant, the same value Sqrt2PiSingleFunc returns.
            if (irType.FloatingPoint.Kind.Tag == Alea.CUDA.Common.FloatingPointKind.Tags.Single) return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 2.5066283f));
            // Any other floating-point kind gets the double value, the same one Sqrt2PiDoubleFunc
            // returns.
            return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 2.5066282746310007));
          }
        }
    }
}
