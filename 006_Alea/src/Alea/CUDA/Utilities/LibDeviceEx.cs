/*
 * Provides two numeric helpers, negative infinity and epsilon, each with an attribute that
 * implements Builders.ICustomCallBuilder and a singleton Host type. When the IR builder calls
 * Build on one of these attributes, Build accepts only a static call with no arguments. It turns
 * the method's first generic type argument into an IR type and, for floating-point types,
 * deserializes one of two stored F# quotations, chosen by Single versus any other precision, then
 * hands it to the instruction builder. Every other case yields null, which is F#'s None. The Host
 * types are single-case union shapes whose non-null instances compare and hash equal;
 * NegInfinityHost's op_Dollar overloads pick, by argument type, a closure that returns .NET
 * negative infinity.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using Alea.CUDA;
using Alea.CUDA.Utilities;

namespace Alea.CUDA.Utilities
{
    /// <summary>
    /// NegInfinity: Return negative infinity.
    /// Epsilon: Return epsilon (smallest number distinguishable in a floating point addition).
    /// </summary>
    public static partial class LibDeviceEx
    {
        /// <summary>
        /// Lowers a call to negative infinity into an IR instruction whose type matches the call's
        /// generic type argument. Because it is an attribute, the builder is found through the
        /// call's metadata rather than called directly.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class NegInfinityAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Explicit interface implementation, so it is reachable only through an
            /// ICustomCallBuilder reference. The result is Some(instruction) for a floating-point
            /// type argument and null (None) otherwise.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // F# None is represented as null, so a non-null irObject means an instance call.
                // Instance calls and calls with any argument are declined with None before any
                // type work is done.
                if (irObject != null || irParams.Length != 0) return null;

                // Index 0 assumes info is a generic method instantiation with at least one type
                // argument; a non-generic method would make this throw IndexOutOfRangeException
                // rather than return None.
                var genericArgs = info.GetGenericArguments();
                var t = genericArgs[0];
                // Maps the .NET type argument into the module's IR type system; for example,
                // System.Single maps to an IR floating-point type of kind Single.
                var irType = Builders.IRTypeBuilder.Instance.Build(ctx, t);
                // TryFloatingPoint is an option, so null here means the type is not floating
                // point. Such a type drops straight to the final return null.
                if (irType.TryFloatingPoint != null)
                {
                    // Only the Single kind takes this branch; every other floating-point kind
                    // falls through to the second payload, labelled Fp64.
                    if (irType.FloatingPoint.Kind.Tag == Alea.CUDA.Common.FloatingPointKind.Tags.Single) // Fp32
                    {
                        // Deserializes a stored quotation of single type and lowers it into an
                        // instruction in the current module context. The byte payload must stay in
                        // step with the qualifying type passed here.
                        var irInstr = Builders.IRInstructionBuilder.Instance.Build(ctx, FSharpExpr.Deserialize(typeof(LibDeviceEx), FSharpList<Type>.Empty, FSharpList<FSharpExpr>.Empty,
                        new byte[] { 1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 105, 110, 103, 108, 101, 1, 0, 1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 50, 1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103,
                        1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53, 1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110, 116, 51, 50, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101,
                        1, 75, 67, 58, 92, 85, 115, 101, 114, 115, 92, 68, 101, 118, 101, 108, 92, 68, 111, 99, 117, 109, 101, 110, 116, 115, 92, 80, 114, 111, 106, 101, 99, 116, 115,
                        92, 97, 108, 101, 97, 92, 115, 114, 99, 92, 65, 108, 101, 97, 46, 67, 85, 68, 65, 92, 85, 116, 105, 108, 105, 116, 105, 101, 115, 46, 76, 105, 98, 68, 101, 118, 105, 99, 101, 46, 102, 115,
                        0, 128, 183, 5, 0, 13, 255, 0, 0, 128, 255,
                        1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 2, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 4, 1, 1, 1, 2, 3, 1,
                        0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 0, 1, 0, 12, 6,
                        1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 4, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1,
                        0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 12, 7, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 45, 1, 1, 2, 5, 1, 0, 0,
                        0, 1, 0, 20, 95, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 45, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 125, 1, 1,
                        2, 5, 1, 0, 0, 0, 0, 0, 0 }));
                        // The instruction is built inside ctx, so it belongs to the module
                        // currently being built and is wrapped in Some to mark the call as
                        // handled.
                        return FSharpOption<Constructs.IRValue>.Some(irInstr);
                    }
                    else // Fp64
                    {
                        // Same lowering as the single branch, but with a payload whose qualifying
                        // type differs, so the resulting instruction carries the wider
                        // floating-point type. Both arrays must keep the layout
                        // FSharpExpr.Deserialize expects, or deserialization fails at build time.
                        var irInstr = Builders.IRInstructionBuilder.Instance.Build(ctx, FSharpExpr.Deserialize(typeof(LibDeviceEx), FSharpList<Type>.Empty, FSharpList<FSharpExpr>.Empty,
                        new byte[] { 1, 13, 83, 121, 115, 116, 101, 109, 46, 68, 111, 117, 98, 108, 101, 1, 0, 1, 14, 83, 121, 115, 116, 101, 109,
                        46, 84, 117, 112, 108, 101, 96, 50, 1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103, 1, 14,
                        83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53, 1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110, 116,
                        51, 50, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 67, 58, 92, 85, 115, 101, 114, 115, 92, 68,
                        101, 118, 101, 108, 92, 68, 111, 99, 117, 109, 101, 110, 116, 115, 92, 80, 114, 111, 106, 101, 99, 116, 115, 92,
                        97, 108, 101, 97, 92, 115, 114, 99, 92, 65, 108, 101, 97, 46, 67, 85, 68, 65, 92, 85, 116, 105, 108, 105, 116, 105,
                        101, 115, 46, 76, 105, 98, 68, 101, 118, 105, 99, 101, 46, 102, 115, 0, 128, 184, 5, 0, 14, 0, 255, 0, 0, 240,
                        255, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 2, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 4, 1, 1, 1, 2, 3, 1,
                        0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 0, 1, 0, 12, 6,
                        1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 4, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1,
                        0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 12, 7, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 44, 1, 1, 2, 5, 1, 0, 0,
                        0, 1, 0, 20, 95, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 44, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 125, 1, 1,
                        2, 5, 1, 0, 0, 0, 0, 0, 0 }));
                        return FSharpOption<Constructs.IRValue>.Some(irInstr);
                    }
                }

                // Reached for any non-floating-point type argument, such as int, so the call is
                // declined with None.
                return null;
            }
        }

        
        /// <summary>
        /// Single-case union shape with one shared instance. Its op_Dollar overloads pick a
        /// negative-infinity producer from the static type of their second argument.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public class NegInfinityHost : IStructuralEquatable, IEquatable<NegInfinityHost>, IComparable<NegInfinityHost>, IStructuralComparable, IComparable
        {
        
            /// <summary>
            /// The one instance handed out by Instance. Since the constructor is internal, outside
            /// code reaches this value only through that property.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly NegInfinityHost _unique_NegInfinityHost = new NegInfinityHost();
            [MethodImpl(MethodImplOptions.NoInlining)]
            static NegInfinityHost() { }
            /// <summary>
            /// Internal so the static field is the only instance created in normal use.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [System.Diagnostics.DebuggerNonUserCode]
            internal NegInfinityHost() { }
            /// <summary>
            /// Always returns the same shared object, so reference comparisons between values got
            /// from here hold.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static NegInfinityHost Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return _unique_NegInfinityHost;
                }
            }
            /// <summary>
            /// Constant 0 because the union shape has exactly one case; any code that switches on
            /// Tag sees only this value.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCode]
            public int Tag
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return 0;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            [System.Diagnostics.DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                // Formats this instance through F#'s printf machinery, using a format string
                // fetched from the resource string table by the shown key. The debugger display
                // calls it with nq, so the text appears without quotes.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<NegInfinityHost, string>>(new PrintfFormat<FSharpFunc<NegInfinityHost, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(252798))).Invoke(this);
            }

            /// <summary>
            /// Orders instances purely by null-ness, since the single case carries no data: for
            /// example, Instance.CompareTo(Instance) gives 0, and Instance.CompareTo(null) gives 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(NegInfinityHost obj)
            {
                if (this != null)
                {
                    // A non-null argument is equal in order to this instance no matter which
                    // object it is.
                    if (obj != null)
                    {
                        return 0;
                    }
                    return 1;
                }
                else
                {
                    if (obj != null)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj)
            {
                // The cast throws InvalidCastException when obj is non-null and of another type;
                // null passes through and is handled by the typed overload.
                return CompareTo((NegInfinityHost) obj);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj, IComparer comp)
            {
                // Structural comparison ignores comp, because there are no fields to compare. The
                // cast rules match the non-generic overload: null is allowed and any other type
                // throws.
                var objTemp = (NegInfinityHost) obj;
                if (this != null)
                {
                    if (((NegInfinityHost) obj) != null)
                    {
                        return 0;
                    }
                    return 1;
                }
                else
                {
                    if (((NegInfinityHost) obj) != null)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// Every instance hashes to 0. This agrees with Equals, which treats all non-null
            /// instances as equal, so hash-based collections keep at most one key of this type.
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
                // Sends the ordinary hash through F#'s generic equality comparer, which gives the
                // same constant 0.
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Structural equality checks only the runtime type; comp is unused. For example,
            /// Equals(Instance, c) is true, and Equals("x", c) or Equals(null, c) is false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    return obj is NegInfinityHost;
                }
                return obj == null;
            }



            /// <summary>
            /// Operator overload picked by the second argument's static type: a double argument
            /// selects this one. Its value is ignored, so op_Dollar(Instance, 0.0) returns a
            /// closure that yields double.NegativeInfinity when invoked with unit.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public static FSharpFunc<Unit, double> op_Dollar(NegInfinityHost NegInfinityHost, double _arg2)
            {
                return new NegativeInfinityDoubleFunc();
            }



            /// <summary>
            /// float (System.Single) counterpart of the double overload. The argument again only
            /// drives overload choice, and the returned closure yields float.NegativeInfinity.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public static FSharpFunc<Unit, float> op_Dollar(NegInfinityHost NegInfinityHost, float _arg4)
            {
                return new NegativeInfinitySingleFunc();
            }


            /// <summary>
            /// Typed equality by null-ness alone: any non-null argument is equal to this instance,
            /// and null is not.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(NegInfinityHost obj)
            {
                if (this != null)
                {
                    return obj != null;
                }
                return obj == null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool Equals(object obj)
            {
                // A null obj or one of another type makes the as-cast yield null, which returns
                // false; otherwise the typed overload decides.
                var genVar = obj as NegInfinityHost;
                if (genVar != null)
                {
                    return Equals(genVar);
                }
                return false;
            }
        }

        /// <summary>
        /// Closure from unit to double built by the double op_Dollar overload. It holds no state,
        /// so a new one per call behaves like any other.
        /// </summary>
        [Serializable]
        internal class NegativeInfinityDoubleFunc : FSharpFunc<Unit, double>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NegativeInfinityDoubleFunc() { }

            /// <summary>
            /// The unit argument is ignored; each call returns the same constant.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override double Invoke(Unit unitVar0)
            {
                return double.NegativeInfinity;
            }
            }

        /// <summary>
        /// Single-precision closure from the float op_Dollar overload, also stateless.
        /// </summary>
        [Serializable]
        internal class NegativeInfinitySingleFunc : FSharpFunc<Unit, float>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NegativeInfinitySingleFunc() { }

            /// <summary>
            /// Returns float.NegativeInfinity whatever the unit argument is.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override float Invoke(Unit unitVar0)
            {
                return float.NegativeInfinity;
            }
            }
        /// <summary>
        /// Lowers an epsilon call by the same rules as the negative-infinity builder: a static call
        /// with no arguments and a floating-point generic type argument. Only the stored quotations
        /// differ.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class EpsilonAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Returns Some(instruction) for floating-point type arguments and null (None) for
            /// anything else, through the explicit interface member.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // Non-null irObject (Some) or any IR parameter declines the call before the
                // method's generic arguments are read.
                if (irObject != null || irParams.Length != 0) return null;

                var genericArgs = info.GetGenericArguments();
                var t = genericArgs[0];
                // The first generic type argument decides which payload is used; a method with no
                // type arguments throws at the indexing step above.
                var irType = Builders.IRTypeBuilder.Instance.Build(ctx, t);
                if (irType.TryFloatingPoint != null)
                {
                    // Single selects the first payload; every other floating-point kind goes to
                    // the second.
                    if (irType.FloatingPoint.Kind.Tag == Alea.CUDA.Common.FloatingPointKind.Tags.Single) // Fp32
                    {
                        // Lowers a stored quotation of single type. The bytes must stay in step
                        // with the qualifying type passed alongside them.
                        var irInstr = Builders.IRInstructionBuilder.Instance.Build(ctx, FSharpExpr.Deserialize(typeof(LibDeviceEx), FSharpList<Type>.Empty, FSharpList<FSharpExpr>.Empty,
                        new byte[] { 1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 105, 110, 103, 108, 101, 1, 0, 1, 14, 83, 121, 115, 116, 101, 109, 46,
                        84, 117, 112, 108, 101, 96, 50, 1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103, 1, 14, 83, 121,
                        115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53, 1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110, 116, 51, 50,
                        1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 67, 58, 92, 85, 115, 101, 114, 115, 92, 68, 101, 118,
                        101, 108, 92, 68, 111, 99, 117, 109, 101, 110, 116, 115, 92, 80, 114, 111, 106, 101, 99, 116, 115, 92, 97, 108, 101,
                        97, 92, 115, 114, 99, 92, 65, 108, 101, 97, 46, 67, 85, 68, 65, 92, 85, 116, 105, 108, 105, 116, 105, 101, 115, 46, 76,
                        105, 98, 68, 101, 118, 105, 99, 101, 46, 102, 115, 0, 128, 183, 5, 0, 13, 255, 0, 0, 0, 52, 1, 1, 2, 0, 1, 0, 0,
                        0, 1, 0, 8, 1, 1, 2, 2, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 4, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1,
                        0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 0, 1, 0, 12, 6, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 4, 1, 1, 1,
                        2, 3, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 12, 7, 1, 1, 2, 3, 1, 0, 0, 0,
                        1, 0, 20, 69, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 95, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 69, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 108, 1,
                        1, 2, 5, 1, 0, 0, 0, 0, 0, 0 }));
                        return FSharpOption<Constructs.IRValue>.Some(irInstr);
                    }
                    else // Fp64
                    {
                        // Payload for the non-single branch. Its qualifying type must match the IR
                        // type built above so the instruction has the expected width.
                        var irInstr = Builders.IRInstructionBuilder.Instance.Build(ctx, FSharpExpr.Deserialize(typeof(LibDeviceEx), FSharpList<Type>.Empty, FSharpList<FSharpExpr>.Empty,
                        new byte[] { 1, 13, 83, 121, 115, 116, 101, 109, 46, 68, 111, 117, 98, 108, 101, 1, 0, 1, 14, 83, 121, 115, 116, 101, 109,
                        46, 84, 117, 112, 108, 101, 96, 50, 1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103, 1, 14,
                        83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53, 1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110, 116,
                        51, 50, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 67, 58, 92, 85, 115, 101, 114, 115, 92, 68,
                        101, 118, 101, 108, 92, 68, 111, 99, 117, 109, 101, 110, 116, 115, 92, 80, 114, 111, 106, 101, 99, 116, 115, 92,
                        97, 108, 101, 97, 92, 115, 114, 99, 92, 65, 108, 101, 97, 46, 67, 85, 68, 65, 92, 85, 116, 105, 108, 105, 116, 105,
                        101, 115, 46, 76, 105, 98, 68, 101, 118, 105, 99, 101, 46, 102, 115, 0, 128, 184, 5, 0, 14, 0, 255, 0, 0, 176,
                        60, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 2, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 4, 1, 1, 1, 2, 3, 1, 0, 1, 1,
                        2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 0, 1, 0, 12, 6, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 8, 1,
                        1, 2, 4, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 12, 7, 1, 1,
                        2, 3, 1, 0, 0, 0, 1, 0, 20, 68, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 95, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 68, 1, 1, 2, 5, 1, 0, 0,
                        0, 1, 0, 20, 116, 1, 1, 2, 5, 1, 0, 0, 0, 0, 0, 0 }));
                        return FSharpOption<Constructs.IRValue>.Some(irInstr);
                    }
                }

                // Non-floating-point type arguments end here with None.
                return null;
            }
        }
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public partial class EpsilonHost : IStructuralEquatable, IEquatable<EpsilonHost>, IComparable<EpsilonHost>, IStructuralComparable, IComparable
        {
            /// <summary>
            /// Shared single instance of EpsilonHost, handed out through Instance. It has the same
            /// single-case union shape as NegInfinityHost.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly EpsilonHost _unique_EpsilonHost = new EpsilonHost();
            /// <summary>
            /// An explicit static constructor stops the runtime from running type initialization
            /// early, so the field above is set on first use of the type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static EpsilonHost() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [System.Diagnostics.DebuggerNonUserCode]
            internal EpsilonHost() { }
            /// <summary>
            /// Every caller gets the same object back.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static EpsilonHost Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return _unique_EpsilonHost;
                }
            }
            /// <summary>
            /// The only case has tag 0, so this never varies.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCode]
            public int Tag
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return 0;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            [System.Diagnostics.DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                // Builds the debugger text with F# printf formatting, using a format string looked
                // up in the resource table by the shown key, and applies it to this instance.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<EpsilonHost, string>>(new PrintfFormat<FSharpFunc<EpsilonHost, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(252814))).Invoke(this);
            }
            /// <summary>
            /// Same null-only ordering as NegInfinityHost: two non-null instances give 0, and a
            /// null argument gives 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(EpsilonHost obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        return 0;
                    }
                    return 1;
                }
                if (obj != null)
                {
                    return -1;
                }
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj)
            {
                // A non-null argument of another type throws InvalidCastException here, while null
                // reaches the typed overload.
                return CompareTo((EpsilonHost)obj);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj, IComparer comp)
            {
                // comp is ignored because the type has no fields. As in the one-argument overload,
                // the cast allows null and rejects other types.
                var obj2 = (EpsilonHost)obj;
                if (this != null)
                {
                    if ((EpsilonHost)obj != null)
                    {
                        return 0;
                    }
                    return 1;
                }
                if ((EpsilonHost)obj != null)
                {
                    return -1;
                }
                return 0;
            }
            /// <summary>
            /// Constant hash of 0 for every instance, in step with ordering, which treats all
            /// non-null instances as equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    var tag = 0;
                    tag = 0;
                    return tag;
                }
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int GetHashCode()
            {
                // Routes through F#'s generic equality comparer and ends with the same constant
                // hash.
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
        }
    }
}
