/*
 * Supplies three named floating-point constants, Sqrt2, Half and Quarter, each through two
 * cooperating types. The attribute type implements ICustomCallBuilder: when the IR module builder
 * hands it a call, it takes the call's first generic type argument and turns it into an IR type
 * with IRTypeBuilder. The floating-point kind of that type then picks a float or double literal,
 * which IRCommonInstructionBuilder.BuildConstant emits into the module, wrapped in Some. The
 * single-case class beside each attribute exposes one shared Instance, treats every instance as
 * equal, and offers static float and double overloads returning the same literals on the host.
 */
using System;
namespace Alea
{
    /// <summary>
    /// LibDeviceEx module
    /// </summary>
    public static partial class LibDeviceEx
    {
        /// <summary>
        /// Sqrt2
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class Sqrt2Attribute : global::System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Emits the constant only for a static call with no arguments whose generic argument
            /// maps to a floating-point IR type. Any other shape returns null, which is how an
            /// FSharpOption None is represented, so the caller sees that this builder produced
            /// nothing.
            /// </summary>
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext _arg3, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> inst, global::System.Reflection.MethodInfo methodInfo, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> irValues)
            {
                // inst is null when there is no receiver. For an FSharpList, TailOrNull is null
                // only on the empty list, so irValues must carry no argument values at all.
                if ((inst == null) && (irValues.TailOrNull == null))
                {
                    // Only the first generic argument decides the result type. A non-generic
                    // method yields an empty array here, and indexing it throws
                    // IndexOutOfRangeException.
                    var ty = methodInfo.GetGenericArguments()[0];
                    // The .NET type is translated in the current module context, so the kind check
                    // below sees the IR view of the type.
                    var type = Alea.Builders.IRTypeBuilder.Instance.Build(_arg3, ty);
                    // TryFloatingPoint is null for non-floating IR types such as integers, and
                    // that leads to the null return below.
                    if (type.TryFloatingPoint != null)
                    {
                        // Single gets the float literal. Every other floating-point kind falls
                        // into the else branch and gets the double literal.
                        if (type.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single)
                        {
                            return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(_arg3, 1.41421356f));
                        }
                        else
                        {
                            // Double and any floating-point kind other than Single get this 64-bit
                            // literal.
                            return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(_arg3, 1.4142135623730951));
                        }
                    }
                    // The generic argument is not floating-point, so no constant is built.
                    return null;
                }
                // Reached when there is a receiver or at least one argument.
                return null;
            }
        }

        /// <summary>
        /// Sqrt2
        /// </summary>
        [global::System.Serializable]
        [global::System.Diagnostics.DebuggerDisplay("{DebugDisplay(),nq}")]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public sealed class Sqrt2 : global::System.IEquatable<Alea.LibDeviceEx.Sqrt2>, global::System.Collections.IStructuralEquatable, global::System.IComparable<Alea.LibDeviceEx.Sqrt2>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The one shared value handed out by Instance. The constructor is internal, so outside
            /// the assembly no other instance can be created.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly global::Alea.LibDeviceEx.Sqrt2 _instance = new global::Alea.LibDeviceEx.Sqrt2();

            /// <summary>
            /// Internal so that code outside the assembly uses Instance rather than new objects.
            /// Equality does not depend on which object is used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal  Sqrt2() {}

            /// <summary>
            /// Always the same object, created once when the type is initialised.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public static global::Alea.LibDeviceEx.Sqrt2 Instance
            {
                [global::Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                get { return _instance; }
            }

            /// <summary>
            /// Constant 0: the type has exactly one case, so there is no other tag value.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public int Tag
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return 0; }
            }

            /// <summary>
            /// Supplies the debugger text named in the DebuggerDisplay attribute by formatting this
            /// value with the "Sqrt2" format string.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal object DebugDisplay()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.LibDeviceEx.Sqrt2, string>>(new Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.LibDeviceEx.Sqrt2, string>, Microsoft.FSharp.Core.Unit, string, string, string>("Sqrt2")).Invoke(this);
            }

            /// <summary>
            /// Any two non-null values compare as 0. A null argument sorts before this, so the
            /// result is 1; for example x.CompareTo(null) is 1 and x.CompareTo(Instance) is 0.
            /// </summary>
            public int CompareTo(Alea.LibDeviceEx.Sqrt2 obj)
            {
                if (this == null)
                {
                    return (obj == null ? 0 : -1);
                }
                else
                {
                    // No fields exist, so there is nothing further to order on.
                    if (obj != null)
                    {
                        return 0;
                    }
                    return 1;
                }
            }

            /// <summary>
            /// The cast throws InvalidCastException for an object of another type. A null object
            /// passes the cast and gives 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((global::Alea.LibDeviceEx.Sqrt2)obj);
            }

            /// <summary>
            /// The comparer argument is not consulted, since there are no fields to pass to it. The
            /// result matches the typed CompareTo.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                var objTyped = (global::Alea.LibDeviceEx.Sqrt2)obj;
                if (this == null)
                {
                    return ((global::Alea.LibDeviceEx.Sqrt2)obj == null ? 0 : -1);
                }
                else
                {

                    if ((global::Alea.LibDeviceEx.Sqrt2)obj != null)
                    {
                        return 0;
                    }
                    return 1;
                }
            }

            /// <summary>
            /// Every non-null value hashes to 1, consistent with all values being equal. The
            /// comparer is ignored.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }
                else
                {
                    int num = 0;
                    num = 1;
                    return num;
                }
            }

            /// <summary>
            /// Routes through the structural overload with F#'s generic equality comparer, so both
            /// hash paths return 1.
            /// </summary>
            public override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Equal to any object of this type, including the shared Instance and any other
            /// instance. Objects of other types and null give false.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return ((obj == null) ? true : false);
                }
                else
                {
                    // The type test is the only criterion because the type carries no data.
                    if (!(obj is global::Alea.LibDeviceEx.Sqrt2))
                    {
                        return false;
                    }
                    return true;
                }
            }

            /// <summary>
            /// The host-side double overload. The argument is ignored and the result matches the
            /// double literal that the attribute emits.
            /// </summary>
            public static double SqrtTwoConstant(double _arg1)
            {
                return 1.4142135623730951;
            }

            /// <summary>
            /// The float overload returns the same single-precision literal that the attribute
            /// emits for Single.
            /// </summary>
            public static float SqrtTwoConstant(float _arg2)
            {
                return 1.41421356f;
            }

            /// <summary>
            /// true for any non-null argument and false for null.
            /// </summary>
            public bool Equals(global::Alea.LibDeviceEx.Sqrt2 obj)
            {
                if (this == null)
                {
                    return obj == null;
                }
                else
                {
                    return obj != null;
                }
            }

            /// <summary>
            /// The as-cast turns null and other types into null, and both give false.
            /// </summary>
            public override bool Equals(object obj)
            {
                var tmp = obj as global::Alea.LibDeviceEx.Sqrt2;
                // Only reached for a non-null value of this type, which the typed Equals always
                // accepts.
                if (tmp != null)
                {
                    return Equals(tmp);
                }
                return false;
            }
        }

        /// <summary>
        /// Half
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class HalfAttribute : global::System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Works like the Sqrt2 builder but emits 0.5f for Single and 0.5 for every other
            /// floating-point kind. A receiver, any argument or a non-floating generic argument
            /// returns null (None).
            /// </summary>
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext _arg3, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> inst, global::System.Reflection.MethodInfo methodInfo, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> irValues)
            {
                // Requires a static call with an empty argument list. TailOrNull is null only on
                // an empty FSharpList.
                if ((inst == null) && (irValues.TailOrNull == null))
                {
                    var ty = methodInfo.GetGenericArguments()[0];
                    var type = Alea.Builders.IRTypeBuilder.Instance.Build(_arg3, ty);
                    if (type.TryFloatingPoint != null)
                    {
                        // Example: a generic argument of float maps to Single and gives 0.5f,
                        // while double gives 0.5.
                        if (type.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single)
                        {
                            return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(_arg3, 0.5f));
                        }
                        else
                        {
                            return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(_arg3, 0.5));
                        }
                    }
                    // A non-floating generic argument yields null, meaning no custom build.
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Half
        /// </summary>
        [global::System.Serializable]
        [global::System.Diagnostics.DebuggerDisplay("{DebugDisplay(),nq}")]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public sealed class Half : global::System.IEquatable<Alea.LibDeviceEx.Half>, global::System.Collections.IStructuralEquatable, global::System.IComparable<Alea.LibDeviceEx.Half>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The shared single instance returned by Instance. It is built once, and the internal
            /// constructor keeps outside code from creating others.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly global::Alea.LibDeviceEx.Half _instance = new global::Alea.LibDeviceEx.Half();

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal  Half() {}

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public static global::Alea.LibDeviceEx.Half Instance
            {
                [global::Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                get { return _instance; }
            }

            /// <summary>
            /// Always 0 because there is only one case.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public int Tag
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return 0; }
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal object DebugDisplay()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.LibDeviceEx.Half, string>>(new Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.LibDeviceEx.Half, string>, Microsoft.FSharp.Core.Unit, string, string, string>("Half")).Invoke(this);
            }

            /// <summary>
            /// Non-null arguments give 0 and null gives 1, so all values of this type sort together
            /// ahead of null.
            /// </summary>
            public int CompareTo(Alea.LibDeviceEx.Half obj)
            {
                if (this == null)
                {
                    return (obj == null ? 0 : -1);
                }
                else
                {
                    if (obj != null)
                    {
                        return 0;
                    }
                    return 1;
                }
            }

            /// <summary>
            /// Casting an object of another type throws InvalidCastException. null is allowed and
            /// yields 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((global::Alea.LibDeviceEx.Half)obj);
            }

            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                var objTyped = (global::Alea.LibDeviceEx.Half)obj;
                if (this == null)
                {
                    return ((global::Alea.LibDeviceEx.Half)obj == null ? 0 : -1);
                }
                else
                {

                    if ((global::Alea.LibDeviceEx.Half)obj != null)
                    {
                        return 0;
                    }
                    return 1;
                }
            }

            /// <summary>
            /// Returns 1 for every instance, so instances that Equals treats as equal also share a
            /// hash.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }
                else
                {
                    int num = 0;
                    num = 1;
                    return num;
                }
            }

            public override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Returns true for any object of this type. The comparer goes unused because there are
            /// no fields.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return ((obj == null) ? true : false);
                }
                else
                {
                    if (!(obj is global::Alea.LibDeviceEx.Half))
                    {
                        return false;
                    }
                    return true;
                }
            }

            /// <summary>
            /// Double overload with the same value as the emitted double constant. The argument
            /// only selects the overload.
            /// </summary>
            public static double __half(double _arg1)
            {
                return 0.5;
            }

            /// <summary>
            /// Float overload matching the Single constant 0.5f.
            /// </summary>
            public static float __half(float _arg2)
            {
                return 0.5f;
            }

            /// <summary>
            /// Any two non-null values are equal. Only a null argument gives false.
            /// </summary>
            public bool Equals(global::Alea.LibDeviceEx.Half obj)
            {
                if (this == null)
                {
                    return obj == null;
                }
                else
                {
                    return obj != null;
                }
            }

            /// <summary>
            /// Returns false for null or objects of other types, and otherwise delegates to the
            /// typed Equals.
            /// </summary>
            public override bool Equals(object obj)
            {
                var tmp = obj as global::Alea.LibDeviceEx.Half;
                if (tmp != null)
                {
                    return Equals(tmp);
                }
                return false;
            }
        }

        /// <summary>
        /// Quarter
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class QuarterAttribute : global::System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Same flow as the other builders, with literals 0.25f for Single and 0.25 for other
            /// floating-point kinds. Calls with a receiver or arguments, or with a non-floating
            /// generic argument, yield null.
            /// </summary>
            Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Alea.Builders.ICustomCallBuilder.Build(Alea.IRModuleBuildingContext _arg3, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> inst, global::System.Reflection.MethodInfo methodInfo, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> irValues)
            {
                if ((inst == null) && (irValues.TailOrNull == null))
                {
                    var ty = methodInfo.GetGenericArguments()[0];
                    var type = Alea.Builders.IRTypeBuilder.Instance.Build(_arg3, ty);
                    if (type.TryFloatingPoint != null)
                    {
                        // Example: a double generic argument is not Single, so 0.25 is emitted as
                        // a double constant.
                        if (type.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single)
                        {
                            return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(_arg3, 0.25f));
                        }
                        else
                        {
                            return Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>.Some(Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(_arg3, 0.25));
                        }
                    }
                    // No constant for a non-floating generic argument. The same null is returned
                    // for calls with a receiver or arguments.
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Quarter
        /// </summary>
        [global::System.Serializable]
        [global::System.Diagnostics.DebuggerDisplay("{DebugDisplay(),nq}")]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public sealed class Quarter : global::System.IEquatable<Alea.LibDeviceEx.Quarter>, global::System.Collections.IStructuralEquatable, global::System.IComparable<Alea.LibDeviceEx.Quarter>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Created once and returned by Instance. Equality, comparison and hashing do not
            /// depend on object identity, so any instance behaves the same.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly global::Alea.LibDeviceEx.Quarter _instance = new global::Alea.LibDeviceEx.Quarter();

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal  Quarter() {}

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public static global::Alea.LibDeviceEx.Quarter Instance
            {
                [global::Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                get { return _instance; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public int Tag
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get { return 0; }
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal object DebugDisplay()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.LibDeviceEx.Quarter, string>>(new Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.LibDeviceEx.Quarter, string>, Microsoft.FSharp.Core.Unit, string, string, string>("Quarter")).Invoke(this);
            }

            /// <summary>
            /// Orders every non-null value equal (0) and puts null first (1).
            /// </summary>
            public int CompareTo(Alea.LibDeviceEx.Quarter obj)
            {
                if (this == null)
                {
                    return (obj == null ? 0 : -1);
                }
                else
                {
                    if (obj != null)
                    {
                        return 0;
                    }
                    return 1;
                }
            }

            public int CompareTo(object obj)
            {
                return CompareTo((global::Alea.LibDeviceEx.Quarter)obj);
            }

            /// <summary>
            /// objTyped is not read. The cast is repeated inside the branches, and an object of
            /// another type throws InvalidCastException at the first cast.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                var objTyped = (global::Alea.LibDeviceEx.Quarter)obj;
                if (this == null)
                {
                    return ((global::Alea.LibDeviceEx.Quarter)obj == null ? 0 : -1);
                }
                else
                {

                    if ((global::Alea.LibDeviceEx.Quarter)obj != null)
                    {
                        return 0;
                    }
                    return 1;
                }
            }

            /// <summary>
            /// Every instance hashes to 1, so all values land in the same bucket, which matches
            /// Equals treating them as one value.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }
                else
                {
                    int num = 0;
                    num = 1;
                    return num;
                }
            }

            public override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Type membership alone decides equality: any object of this type is true, and null or
            /// another type is false.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return ((obj == null) ? true : false);
                }
                else
                {
                    if (!(obj is global::Alea.LibDeviceEx.Quarter))
                    {
                        return false;
                    }
                    return true;
                }
            }

            /// <summary>
            /// Double overload returning the same 0.25 that the builder emits for non-Single kinds.
            /// The argument is ignored.
            /// </summary>
            public static double __quarter(double _arg1)
            {
                return 0.25;
            }

            /// <summary>
            /// Float overload matching the Single literal 0.25f.
            /// </summary>
            public static float __quarter(float _arg2)
            {
                return 0.25f;
            }

            /// <summary>
            /// Non-null means equal and null means not equal.
            /// </summary>
            public bool Equals(global::Alea.LibDeviceEx.Quarter obj)
            {
                if (this == null)
                {
                    return obj == null;
                }
                else
                {
                    return obj != null;
                }
            }

            /// <summary>
            /// The as-cast maps null and foreign types to null, which both give false. Otherwise
            /// the typed Equals answers true.
            /// </summary>
            public override bool Equals(object obj)
            {
                var tmp = obj as global::Alea.LibDeviceEx.Quarter;
                if (tmp != null)
                {
                    return Equals(tmp);
                }
                return false;
            }
        }
    }
}
