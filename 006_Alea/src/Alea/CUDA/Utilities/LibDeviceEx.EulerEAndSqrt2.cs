#pragma warning disable 809

namespace Alea.CUDA.Utilities
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Quotations;

    public static partial class LibDeviceEx
    {
        #region 'e'

        /// <summary>
        /// Marker attribute whose only behaviour is the explicit ICustomCallBuilder.Build; the
        /// attribute instance carries no state, so one builder can serve every call site it
        /// decorates.
        /// </summary>
        [Serializable, CompilationMapping(SourceConstructFlags.ObjectType)]
        public class EulerEAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Returns an IR value for the call, or null (F# None) to decline it. Example: a
            /// generic call with type argument float32 and no receiver or arguments takes the
            /// Single branch; the same call on an int type argument falls through to the final
            /// null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, MethodInfo info, FSharpList<Constructs.IRValue> irParams)
            {
                // An FSharpList's TailOrNull is null only for the empty list, so this declines any
                // call that has a receiver object or at least one IR argument; only static,
                // argument-free calls are handled.
                if ((irObject != null) || (irParams.TailOrNull != null)) return null;

                // Assumes the method is generic; a non-generic MethodInfo gives an empty array
                // here and indexing it throws rather than declining.
                var type = info.GetGenericArguments()[0];
                // Maps the CLR type argument to the IR type for the current module context, so the
                // width decision below follows the target's representation rather than the CLR
                // type directly.
                var irType = Builders.IRTypeBuilder.Instance.Build(ctx, type);

                // TryFloatingPoint is non-null only for floating-point IR types; any other type
                // drops to the null return at the end.
                if (irType.TryFloatingPoint != null)
                {
                    // Single width gets its own quotation; the serialized expression is resolved
                    // against the LibDeviceEx assembly with no type or expression splices, then
                    // emitted as IR instructions in ctx.
                    if (irType.FloatingPoint.Kind.Tag == Alea.CUDA.Common.FloatingPointKind.Tags.Single) return (FSharpOption<Constructs.IRValue>.Some(Builders.IRInstructionBuilder.Instance.Build(ctx, FSharpExpr.Deserialize(typeof(LibDeviceEx), FSharpList<Type>.Empty, FSharpList<FSharpExpr>.Empty, new byte[] { 1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 105, 110, 103, 108, 101, 1, 0, 1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 50, 1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103, 1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53, 1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110,
                      116, 51, 50, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 67, 58, 92, 85, 115, 101, 114, 115, 92, 68, 101, 118, 101, 108, 92, 68, 111, 99, 117, 109, 101, 110, 116, 115, 92, 80, 114, 111, 106, 101, 99, 116, 115, 92, 97, 108, 101, 97, 92, 115, 114, 99, 92, 65, 108, 101, 97, 46, 67, 85, 68, 65, 92, 85, 116, 105, 108, 105, 116, 105, 101, 115, 46, 76, 105, 98, 68, 101, 118, 105, 99, 101, 46, 102, 115, 0, 128, 186, 5, 0, 13, 255, 84, 248, 45, 64, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 2, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 4, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 5, 1,
                      0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 0, 1, 0, 12, 6, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 4, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 12, 7, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 129, 62, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 95, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 129, 62, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 128, 131, 1, 1, 2, 5, 1, 0, 0, 0, 0, 0, 0 }))));
                    // Every floating-point kind other than Single reaches this line and uses the
                    // double-width quotation, so a new kind added later would silently get the
                    // double form.
                    return (FSharpOption<Constructs.IRValue>.Some(Builders.IRInstructionBuilder.Instance.Build(ctx, FSharpExpr.Deserialize(typeof(LibDeviceEx), FSharpList<Type>.Empty, FSharpList<FSharpExpr>.Empty, new byte[] { 1, 13, 83, 121, 115, 116, 101, 109, 46, 68, 111, 117, 98, 108, 101, 1, 0, 1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 50, 1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103, 1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53, 1, 12, 83, 121, 115, 116, 101, 109, 46,
                      73, 110, 116, 51, 50, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 67, 58, 92, 85, 115, 101, 114, 115, 92, 68, 101, 118, 101, 108, 92, 68, 111, 99, 117, 109, 101, 110, 116, 115, 92, 80, 114, 111, 106, 101, 99, 116, 115, 92, 97, 108, 101, 97, 92, 115, 114, 99, 92, 65, 108, 101, 97, 46, 67, 85, 68, 65, 92, 85, 116, 105, 108, 105, 116, 105, 101, 115, 46, 76, 105, 98, 68, 101, 118, 105, 99, 101, 46, 102, 115, 0, 128, 191, 5, 0, 14, 255, 105, 87, 20, 139, 255, 10, 191, 5, 64, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 2, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 4, 1, 1, 1,
                      2, 3, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 0, 1, 0, 12, 6, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 4, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 12, 7, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 129, 61, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 95, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 129, 61, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 128, 130, 1, 1, 2, 5, 1, 0, 0, 0, 0, 0, 0 }))));
                }
                // Non-floating type arguments are declined here, leaving the call to whatever
                // handling the builder applies to an unclaimed call.
                return null;
            }
        }

        /// <summary>
        /// Single-case union type used as a dispatch token: it has one shared instance and Tag is
        /// 0, and its comparison members all treat any two non-null values as equal.
        /// </summary>
        [Serializable, CompilationMapping(SourceConstructFlags.SumType)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class EulerEHost : IStructuralEquatable, IEquatable<EulerEHost>, IComparable, IComparable<EulerEHost>, IStructuralComparable
        {
            /// <summary>
            /// The one instance handed out by Instance; hidden from the debugger so the instance
            /// does not list itself.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly EulerEHost _unique_EulerEHost;

            /// <summary>
            /// Static constructor fills the singleton before any member of the type is first used,
            /// so Instance never returns null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static EulerEHost()
            {
                _unique_EulerEHost = (new EulerEHost());
            }

            /// <summary>
            /// Internal, so code outside the assembly can only reach the shared instance; inside
            /// it, extra instances can still be made but compare equal to it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
            internal EulerEHost()
            {
            }

            /// <summary>
            /// Accessor for the single union case; marked as case 0 for F# reflection.
            /// </summary>
            [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static EulerEHost Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining), CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return _unique_EulerEHost;
                }
            }

            /// <summary>
            /// Constant 0 because the union has exactly one case.
            /// </summary>
            [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
                get
                {
                    return 0;
                }
            }

            /// <summary>
            /// Backs the DebuggerDisplay attribute; the returned string is what a debugger shows
            /// for a value of this type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName, DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                // The printf format text is fetched from the resource string table by numeric id,
                // then applied to this instance to produce the display string.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<EulerEHost, string>>(new PrintfFormat<FSharpFunc<EulerEHost, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(252942))).Invoke(this);
            }

            /// <summary>
            /// Orders by nullness only: non-null against non-null is 0, non-null against null is 1,
            /// so null sorts first and all real instances tie.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(EulerEHost obj)
            {
                // Inside an instance method this is non-null, so in practice only the first branch
                // runs.
                if (this != null) {
                    if (obj != null) return 0;
                    return 1;
                } else {
                    if (obj != null) return -1;
                    return 0;
                }
            }

            /// <summary>
            /// The cast throws InvalidCastException for a non-null object of another type; a null
            /// argument casts to null and compares as 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj)
            {
                return CompareTo((EulerEHost)obj);
            }

            /// <summary>
            /// Same result as the typed CompareTo; the comparer is ignored because the type has no
            /// fields to compare.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj, IComparer comp)
            {
                var p_0 = (EulerEHost)obj;
                if (this != null) {
                    if (((EulerEHost)obj) != null) return 0;
                    return 1;
                } else {
                    if (((EulerEHost)obj) != null) return -1;
                    return 0;
                }
            }

            /// <summary>
            /// Always 0, which keeps hashing consistent with Equals treating every instance as
            /// equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null) {
                    var p_0 = 0;
                    p_0 = 0;
                    return p_0;
                } else {
                    return 0;
                }
            }

            /// <summary>
            /// Routes through the F# generic equality comparer so both hash entry points agree.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int GetHashCode()
            {
                return (this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// True for any object that is an EulerEHost (including subclasses), false for null or
            /// other types.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null) {
                    if ((obj is EulerEHost)) return true;
                    return false;
                } else {
                    return (obj == null);
                }
            }

            /// <summary>
            /// Overload chosen at compile time when the right operand is a double; the operand
            /// value itself is ignored and a fresh double-returning function is allocated on each
            /// call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public static FSharpFunc<Unit, double> op_Dollar(EulerEHost EulerEHost, double _arg2)
            {
                return (new EulerDoubleFunc());
            }

            /// <summary>
            /// Float counterpart of the overload above; only the operand's static type matters,
            /// selecting the single-precision function.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public static FSharpFunc<Unit, float> op_Dollar(EulerEHost EulerEHost, float _arg4)
            {
                return (new EulerSingleFunc());
            }

            /// <summary>
            /// Any non-null argument is equal, matching CompareTo returning 0 for two instances.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(EulerEHost obj)
            {
                if (this != null) {
                    return (obj != null);
                } else {
                    return (obj == null);
                }
            }

            /// <summary>
            /// Uses as so that null or a foreign type yields false instead of throwing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool Equals(object obj)
            {
                var p_0 = (obj as EulerEHost);
                if (p_0 != null) {
                    return (this).Equals(p_0);
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// F# function object taking unit that returns the double-width constant; stateless, so
        /// every instance behaves identically.
        /// </summary>
        [Serializable]
        internal class EulerDoubleFunc : FSharpFunc<Unit, double>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal EulerDoubleFunc()
            {
            }

            /// <summary>
            /// The argument is unit and unused; the literal is returned unchanged on every call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override double Invoke(Unit unitVar0)
            {
                return 2.718281828459045;
            }
        }

        /// <summary>
        /// Single-precision function object paired with EulerDoubleFunc; op_Dollar picks between
        /// them by operand type.
        /// </summary>
        [Serializable]
        internal class EulerSingleFunc : FSharpFunc<Unit, float>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal EulerSingleFunc()
            {
            }

            /// <summary>
            /// The float literal is the single-precision counterpart of the double value above, so
            /// results differ in the low digits between the two widths.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override float Invoke(Unit unitVar0)
            {
                return 2.7182817f;
            }
        }

        #endregion

        #region 'sqrt2'

        /// <summary>
        /// Same call-building scheme as EulerEAttribute but with its own pair of quotations; the
        /// declining rules and width selection are identical.
        /// </summary>
        [Serializable, CompilationMapping(SourceConstructFlags.ObjectType)]
        public class Sqrt2Attribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Returns null (None) for calls with a receiver or arguments, or a non-floating type
            /// argument; otherwise an IR value built from the width-specific quotation.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, MethodInfo info, FSharpList<Constructs.IRValue> irParams)
            {
                // Empty parameter list is the only accepted shape, tested through TailOrNull as in
                // the Euler builder.
                if ((irObject != null) || (irParams.TailOrNull != null)) return null;

                // Requires a generic method; indexing an empty generic-argument array throws.
                var type = info.GetGenericArguments()[0];
                // IR type for the first type argument in this module context drives the choice
                // below.
                var irType = Builders.IRTypeBuilder.Instance.Build(ctx, type);

                // Only floating-point IR types get a value; others fall through to null.
                if (irType.TryFloatingPoint != null)
                {
                    // Single-width quotation for Single kinds, deserialized against the
                    // LibDeviceEx assembly and lowered to IR in ctx.
                    if (irType.FloatingPoint.Kind.Tag == Alea.CUDA.Common.FloatingPointKind.Tags.Single) return (FSharpOption<Constructs.IRValue>.Some(Builders.IRInstructionBuilder.Instance.Build(ctx, FSharpExpr.Deserialize(typeof(LibDeviceEx), FSharpList<Type>.Empty, FSharpList<FSharpExpr>.Empty, new byte[] { 1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 105, 110, 103, 108, 101, 1, 0, 1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 50, 1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103, 1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53, 1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110,
                      116, 51, 50, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 67, 58, 92, 85, 115, 101, 114, 115, 92, 68, 101, 118, 101, 108, 92, 68, 111, 99, 117, 109, 101, 110, 116, 115, 92, 80, 114, 111, 106, 101, 99, 116, 115, 92, 97, 108, 101, 97, 92, 115, 114, 99, 92, 65, 108, 101, 97, 46, 67, 85, 68, 65, 92, 85, 116, 105, 108, 105, 116, 105, 101, 115, 46, 76, 105, 98, 68, 101, 118, 105, 99, 101, 46, 102, 115, 0, 128, 186, 5, 0, 13, 255, 243, 4, 181, 63, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 2, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 4, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 5, 1,
                      0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 0, 1, 0, 12, 6, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 4, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 12, 7, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 129, 86, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 95, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 129, 86, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 128, 132, 1, 1, 2, 5, 1, 0, 0, 0, 0, 0, 0 }))));
                    // Any floating-point kind other than Single takes the double-width quotation.
                    return (FSharpOption<Constructs.IRValue>.Some(Builders.IRInstructionBuilder.Instance.Build(ctx, FSharpExpr.Deserialize(typeof(LibDeviceEx), FSharpList<Type>.Empty, FSharpList<FSharpExpr>.Empty, new byte[] { 1, 13, 83, 121, 115, 116, 101, 109, 46, 68, 111, 117, 98, 108, 101, 1, 0, 1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 50, 1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103, 1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53, 1, 12, 83, 121, 115, 116, 101, 109, 46,
                      73, 110, 116, 51, 50, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 67, 58, 92, 85, 115, 101, 114, 115, 92, 68, 101, 118, 101, 108, 92, 68, 111, 99, 117, 109, 101, 110, 116, 115, 92, 80, 114, 111, 106, 101, 99, 116, 115, 92, 97, 108, 101, 97, 92, 115, 114, 99, 92, 65, 108, 101, 97, 46, 67, 85, 68, 65, 92, 85, 116, 105, 108, 105, 116, 105, 101, 115, 46, 76, 105, 98, 68, 101, 118, 105, 99, 101, 46, 102, 115, 0, 128, 191, 5, 0, 14, 255, 205, 59, 127, 102, 255, 158, 160, 246, 63, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 2, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 4, 1, 1, 1,
                      2, 3, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 0, 1, 0, 12, 6, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 4, 1, 1, 1, 2, 3, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 12, 7, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 129, 85, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 95, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 129, 85, 1, 1, 2, 5, 1, 0, 0, 0, 1, 0, 20, 128, 131, 1, 1, 2, 5, 1, 0, 0, 0, 0, 0, 0 }))));
                }
                // Declines non-floating type arguments.
                return null;
            }
        }

        [Serializable, CompilationMapping(SourceConstructFlags.SumType)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public partial class Sqrt2Host : IStructuralEquatable, IEquatable<Sqrt2Host>, IComparable, IComparable<Sqrt2Host>, IStructuralComparable
        {
            /// <summary>
            /// Shared instance returned by Instance; hidden from the debugger's view.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly Sqrt2Host _unique_Sqrt2Host;

            /// <summary>
            /// Runs once before first use of the type, so the singleton exists before Instance is
            /// read.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static Sqrt2Host()
            {
                _unique_Sqrt2Host = (new Sqrt2Host());
            }

            /// <summary>
            /// Internal constructor; instances built inside the assembly still compare equal to the
            /// shared one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
            internal Sqrt2Host()
            {
            }

            /// <summary>
            /// Accessor for the single union case, case 0 for F# reflection.
            /// </summary>
            [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static Sqrt2Host Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining), CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return _unique_Sqrt2Host;
                }
            }

            [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                // Constant 0: the union has one case.
                [MethodImpl(MethodImplOptions.NoInlining), DebuggerNonUserCode]
                get
                {
                    return 0;
                }
            }

            /// <summary>
            /// Backs DebuggerDisplay; the format text comes from the resource string table by
            /// numeric id and is applied to this instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName, DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Sqrt2Host, string>>(new PrintfFormat<FSharpFunc<Sqrt2Host, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(252958))).Invoke(this);
            }

            /// <summary>
            /// Non-null arguments compare 0 and null compares 1, so null sorts before every
            /// instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(Sqrt2Host obj)
            {
                if (this != null) {
                    if (obj != null) return 0;
                    return 1;
                } else {
                    if (obj != null) return -1;
                    return 0;
                }
            }

            /// <summary>
            /// Throws InvalidCastException for a non-null object of another type; null compares as
            /// 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj)
            {
                return CompareTo((Sqrt2Host)obj);
            }

            /// <summary>
            /// The comparer is unused since no fields exist; results match the typed overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj, IComparer comp)
            {
                var p_0 = (Sqrt2Host)obj;
                if (this != null) {
                    if (((Sqrt2Host)obj) != null) return 0;
                    return 1;
                } else {
                    if (((Sqrt2Host)obj) != null) return -1;
                    return 0;
                }
            }

            /// <summary>
            /// Hash is always 0, consistent with every instance being equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null) {
                    var p_0 = 0;
                    p_0 = 0;
                    return p_0;
                } else {
                    return 0;
                }
            }

            /// <summary>
            /// Unlike the typed overload, null or another type returns false here because the type
            /// test fails.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, IEqualityComparer comp)
            {
                return obj is Sqrt2Host;
            }

            /// <summary>
            /// True for any non-null Sqrt2Host, since all instances represent the same single case.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(Sqrt2Host obj)
            {
                return obj != null;
            }
        }

        #endregion
    }
}
