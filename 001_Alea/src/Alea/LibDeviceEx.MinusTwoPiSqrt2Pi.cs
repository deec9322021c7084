/*
 * Three pairs of types supply fixed numeric constants, one pair each for MinusTwo, Pi and Sqrt2Pi,
 * each pair made of an attribute and a singleton class. Each attribute implements the custom call
 * builder interface: when IR is built for a static generic call that has no arguments, it maps the
 * method's generic argument to an IR type and emits a single- or double-precision constant in
 * place of the call, or yields None otherwise. Each singleton class has one shared instance,
 * equality, comparison and hashing members that depend only on nullness and type, and static float
 * and double overloads that ignore their argument and return a stored value. Every number, index
 * and tag here is read from embedded data by offset.
 */
namespace Alea
{
    [global::Microsoft.FSharp.Core.AutoOpenAttribute]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static partial class LibDeviceEx
    {
        /// <summary>
        /// Attribute that takes part in IR building through the custom call builder interface,
        /// turning a matching call into a constant rather than emitting an actual call.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class MinusTwoAttribute : global::System.Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Yields Some constant only for a static call with an empty argument list whose chosen
            /// generic argument maps to a floating-point IR type; every other shape yields None,
            /// which leaves the call to whatever else handles it.
            /// </summary>
            global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
            {
                // A null instance option means the call is static, and a null TailOrNull means the
                // F# argument list is empty, so a call carrying any argument is rejected here.
                if (instance == null && args.TailOrNull == null)
                {
                    // The generic argument is picked by an index read from embedded data; if that
                    // index is not within the method's generic argument array, the indexing throws
                    // instead of returning None.
                    global::System.Type typeArgument = method.GetGenericArguments()[global::Licensing.EmbeddedData.ReadInt32(53279)];
                    // The shared type builder converts the CLR type into the IR type used in the
                    // given module context, and that IR type decides the constant's precision.
                    Constructs.IRType irType = Builders.IRTypeBuilder.Instance.Build(context, typeArgument);
                    // A non-floating-point IR type (an integer type, for example) cannot hold this
                    // constant, so the call falls through to None below.
                    if (irType.TryFloatingPoint != null)
                    {
                        // The float kind's union tag is compared with a tag read from embedded
                        // data; a match selects the single-precision constant, and every other
                        // floating kind gets the double-precision one.
                        if (irType.FloatingPoint.Kind.Tag == global::Licensing.EmbeddedData.ReadInt32(53283))
                        {
                            // The single-precision value is read from embedded data and wrapped as
                            // an IR constant in the current context.
                            return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, global::Licensing.EmbeddedData.ReadSingle(53287)));
                        }

                        // Fallback for any floating kind other than the matched tag: a
                        // double-precision constant read from embedded data.
                        return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, global::Licensing.EmbeddedData.ReadDouble(53291)));
                    }

                    // None here means the generic argument was not a floating-point type.
                    return default(global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>);
                }

                // In F#, a null option is None, so a call with an instance or with any argument
                // gets no custom build from this attribute.
                return default(global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>);
            }
        }

        /// <summary>
        /// Single-case union type with no fields: it carries no data, so every instance behaves the
        /// same, and the one shared instance is reached through Instance.
        /// </summary>
        [global::System.Serializable]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        [global::System.Diagnostics.DebuggerDisplay("{DebugDisplay(),nq}")]
        public sealed class MinusTwo : global::System.IEquatable<global::Alea.LibDeviceEx.MinusTwo>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.LibDeviceEx.MinusTwo>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The one shared instance, created when the type is first initialised and returned by
            /// Instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly global::Alea.LibDeviceEx.MinusTwo minusTwoInstance = new global::Alea.LibDeviceEx.MinusTwo();

            /// <summary>
            /// Internal constructor, so code outside the assembly cannot create further instances
            /// and must use Instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal MinusTwo()
            {
            }

            /// <summary>
            /// Returns the shared instance; the union-case mapping marks this getter as case 0 for
            /// F# consumers.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public static global::Alea.LibDeviceEx.MinusTwo Instance
            {
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return minusTwoInstance;
                }
            }

            /// <summary>
            /// Union case tag read from embedded data; with no fields and one case, it is the same
            /// for every instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public int Tag
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return global::Licensing.EmbeddedData.ReadInt32(53299);
                }
            }

            /// <summary>
            /// Used by the DebuggerDisplay attribute above: it builds an F# printf format from a
            /// pooled string and applies it to this value to get the debugger text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.Runtime.CompilerServices.SpecialName]
            internal object DebugDisplay()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.LibDeviceEx.MinusTwo, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.LibDeviceEx.MinusTwo, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>(global::Licensing.StringPool.ReadString(655))).Invoke(this);
            }

            /// <summary>
            /// With no fields to compare, the result depends only on which sides are null, and each
            /// of the four null combinations returns its own value from embedded data.
            /// </summary>
            public int CompareTo(global::Alea.LibDeviceEx.MinusTwo obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        return global::Licensing.EmbeddedData.ReadInt32(53303);
                    }

                    return global::Licensing.EmbeddedData.ReadInt32(53307);
                }

                if (obj != null)
                {
                    return global::Licensing.EmbeddedData.ReadInt32(53311);
                }

                return global::Licensing.EmbeddedData.ReadInt32(53315);
            }

            /// <summary>
            /// The cast throws InvalidCastException when obj is of another type; a null obj passes
            /// through as null and reaches the null branch of the typed overload.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((global::Alea.LibDeviceEx.MinusTwo) obj);
            }

            /// <summary>
            /// Structural comparison ignores the comparer because there are no fields to hand it;
            /// the cast throws on a foreign type just as in the overload above.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::Alea.LibDeviceEx.MinusTwo other = (global::Alea.LibDeviceEx.MinusTwo) obj;
                if (this != null)
                {
                    if (other != null)
                    {
                        return global::Licensing.EmbeddedData.ReadInt32(53319);
                    }

                    return global::Licensing.EmbeddedData.ReadInt32(53323);
                }

                if (other != null)
                {
                    return global::Licensing.EmbeddedData.ReadInt32(53327);
                }

                return global::Licensing.EmbeddedData.ReadInt32(53331);
            }

            /// <summary>
            /// The comparer is not used: a non-null instance gets a hash read from embedded data,
            /// so all instances hash alike, which matches Equals treating them as equal.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    int hash = global::Licensing.EmbeddedData.ReadInt32(53335);
                    hash = global::Licensing.EmbeddedData.ReadInt32(53339);
                    return hash;
                }

                return global::Licensing.EmbeddedData.ReadInt32(53343);
            }

            /// <summary>
            /// Delegates to the structural version with F#'s generic equality comparer, so both
            /// hashing paths give the same result.
            /// </summary>
            public override sealed int GetHashCode()
            {
                return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Equality here is only a type test: any object of this type counts as equal, and
            /// anything else, null included, gets the value read for the non-match branch.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj is global::Alea.LibDeviceEx.MinusTwo)
                    {
                        return global::Licensing.EmbeddedData.ReadInt32(53347) != 0;
                    }

                    return global::Licensing.EmbeddedData.ReadInt32(53351) != 0;
                }

                return (obj != null ? 1 : 0) == global::Licensing.EmbeddedData.ReadInt32(53355);
            }

            /// <summary>
            /// The argument is ignored; it exists only so that overload resolution picks the double
            /// version by type, and the result is a double read from embedded data.
            /// </summary>
            public static double __minus_two(double _arg1)
            {
                return global::Licensing.EmbeddedData.ReadDouble(53359);
            }

            /// <summary>
            /// Single-precision counterpart chosen by a float argument; the argument is likewise
            /// ignored and the stored float is returned.
            /// </summary>
            public static float __minus_two(float _arg2)
            {
                return global::Licensing.EmbeddedData.ReadSingle(53367);
            }

            /// <summary>
            /// Since the type has no fields, any two non-null instances are equal, so only the
            /// nullness of obj decides the result.
            /// </summary>
            public bool Equals(global::Alea.LibDeviceEx.MinusTwo obj)
            {
                if (this != null)
                {
                    return obj != null;
                }

                return (obj != null ? 1 : 0) == global::Licensing.EmbeddedData.ReadInt32(53371);
            }

            /// <summary>
            /// The as-cast yields null for null and for objects of other types, and both go to the
            /// embedded fallback; a matching type goes on to the typed Equals.
            /// </summary>
            public override sealed bool Equals(object obj)
            {
                global::Alea.LibDeviceEx.MinusTwo other = obj as global::Alea.LibDeviceEx.MinusTwo;
                if (other != null)
                {
                    return this.Equals(other);
                }

                return global::Licensing.EmbeddedData.ReadInt32(53375) != 0;
            }
        }

        /// <summary>
        /// Attribute for the Pi constant, built the same way as the MinusTwo attribute: a static,
        /// argument-free generic call becomes a floating-point IR constant.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class PiAttribute : global::System.Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Gives Some constant only when there is no instance, the F# argument list is empty
            /// and the chosen generic argument maps to a floating-point IR type.
            /// </summary>
            global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
            {
                if (instance == null && args.TailOrNull == null)
                {
                    // Index into the generic arguments read from embedded data; an index outside
                    // the array throws rather than yielding None.
                    global::System.Type typeArgument = method.GetGenericArguments()[global::Licensing.EmbeddedData.ReadInt32(53379)];
                    Constructs.IRType irType = Builders.IRTypeBuilder.Instance.Build(context, typeArgument);
                    if (irType.TryFloatingPoint != null)
                    {
                        // A float kind tag equal to the embedded tag picks single precision; every
                        // other floating kind falls to the double constant below.
                        if (irType.FloatingPoint.Kind.Tag == global::Licensing.EmbeddedData.ReadInt32(53383))
                        {
                            return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, global::Licensing.EmbeddedData.ReadSingle(53387)));
                        }

                        return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, global::Licensing.EmbeddedData.ReadDouble(53391)));
                    }

                    // Non-floating generic argument: None, so no constant replaces the call.
                    return default(global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>);
                }

                // An instance or any argument means this attribute does not handle the call.
                return default(global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>);
            }
        }

        /// <summary>
        /// Field-free single-case union for Pi; all instances are interchangeable and the shared
        /// one is exposed through Instance.
        /// </summary>
        [global::System.Serializable]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        [global::System.Diagnostics.DebuggerDisplay("{DebugDisplay(),nq}")]
        public sealed class Pi : global::System.IEquatable<global::Alea.LibDeviceEx.Pi>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.LibDeviceEx.Pi>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Shared instance created at type initialisation and returned by Instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly global::Alea.LibDeviceEx.Pi piInstance = new global::Alea.LibDeviceEx.Pi();

            /// <summary>
            /// Internal, so outside code has to go through Instance instead of constructing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal Pi()
            {
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public static global::Alea.LibDeviceEx.Pi Instance
            {
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return piInstance;
                }
            }

            /// <summary>
            /// Tag value read from embedded data, identical for every instance of this one-case
            /// union.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public int Tag
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return global::Licensing.EmbeddedData.ReadInt32(53399);
                }
            }

            /// <summary>
            /// Debugger text comes from an F# printf format built from the same pooled string the
            /// other two types use.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.Runtime.CompilerServices.SpecialName]
            internal object DebugDisplay()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.LibDeviceEx.Pi, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.LibDeviceEx.Pi, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>(global::Licensing.StringPool.ReadString(655))).Invoke(this);
            }

            /// <summary>
            /// Result depends only on the nullness of this and obj, with a separate embedded value
            /// for each of the four cases.
            /// </summary>
            public int CompareTo(global::Alea.LibDeviceEx.Pi obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        return global::Licensing.EmbeddedData.ReadInt32(53403);
                    }

                    return global::Licensing.EmbeddedData.ReadInt32(53407);
                }

                if (obj != null)
                {
                    return global::Licensing.EmbeddedData.ReadInt32(53411);
                }

                return global::Licensing.EmbeddedData.ReadInt32(53415);
            }

            /// <summary>
            /// Casting throws on a foreign type; null is carried into the typed overload.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((global::Alea.LibDeviceEx.Pi) obj);
            }

            /// <summary>
            /// The comparer is never used because no fields exist to compare.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::Alea.LibDeviceEx.Pi other = (global::Alea.LibDeviceEx.Pi) obj;
                if (this != null)
                {
                    if (other != null)
                    {
                        return global::Licensing.EmbeddedData.ReadInt32(53419);
                    }

                    return global::Licensing.EmbeddedData.ReadInt32(53423);
                }

                if (other != null)
                {
                    return global::Licensing.EmbeddedData.ReadInt32(53427);
                }

                return global::Licensing.EmbeddedData.ReadInt32(53431);
            }

            /// <summary>
            /// A fixed hash for every non-null instance keeps hashing consistent with equality,
            /// since all instances are equal.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    int hash = global::Licensing.EmbeddedData.ReadInt32(53435);
                    hash = global::Licensing.EmbeddedData.ReadInt32(53439);
                    return hash;
                }

                return global::Licensing.EmbeddedData.ReadInt32(53443);
            }

            public override sealed int GetHashCode()
            {
                return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// A type check alone decides equality; null and other types take the non-match value.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj is global::Alea.LibDeviceEx.Pi)
                    {
                        return global::Licensing.EmbeddedData.ReadInt32(53447) != 0;
                    }

                    return global::Licensing.EmbeddedData.ReadInt32(53451) != 0;
                }

                return (obj != null ? 1 : 0) == global::Licensing.EmbeddedData.ReadInt32(53455);
            }

            /// <summary>
            /// Returns the stored double and ignores the argument, whose type only selects this
            /// overload.
            /// </summary>
            public static double GetPi(double _arg1)
            {
                return global::Licensing.EmbeddedData.ReadDouble(53459);
            }

            /// <summary>
            /// Float overload: the argument is ignored and a single-precision value is read from
            /// embedded data.
            /// </summary>
            public static float GetPi(float _arg2)
            {
                return global::Licensing.EmbeddedData.ReadSingle(53467);
            }

            /// <summary>
            /// Any two non-null instances compare equal.
            /// </summary>
            public bool Equals(global::Alea.LibDeviceEx.Pi obj)
            {
                if (this != null)
                {
                    return obj != null;
                }

                return (obj != null ? 1 : 0) == global::Licensing.EmbeddedData.ReadInt32(53471);
            }

            /// <summary>
            /// Null or a different type takes the embedded fallback; a Pi goes on to the typed
            /// Equals.
            /// </summary>
            public override sealed bool Equals(object obj)
            {
                global::Alea.LibDeviceEx.Pi other = obj as global::Alea.LibDeviceEx.Pi;
                if (other != null)
                {
                    return this.Equals(other);
                }

                return global::Licensing.EmbeddedData.ReadInt32(53475) != 0;
            }
        }

        /// <summary>
        /// Attribute for the Sqrt2Pi constant, following the same rule as the other two: a static
        /// call with no arguments and a floating-point generic argument becomes an IR constant.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class Sqrt2PiAttribute : global::System.Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Yields Some single- or double-precision constant for a matching call shape and None
            /// for every other.
            /// </summary>
            global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, global::System.Reflection.MethodInfo method, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> args)
            {
                if (instance == null && args.TailOrNull == null)
                {
                    // Generic argument index comes from embedded data; indexing past the array
                    // throws.
                    global::System.Type typeArgument = method.GetGenericArguments()[global::Licensing.EmbeddedData.ReadInt32(53479)];
                    Constructs.IRType irType = Builders.IRTypeBuilder.Instance.Build(context, typeArgument);
                    if (irType.TryFloatingPoint != null)
                    {
                        // A matching float kind tag gives the single-precision value; every other
                        // floating kind gives the double.
                        if (irType.FloatingPoint.Kind.Tag == global::Licensing.EmbeddedData.ReadInt32(53483))
                        {
                            return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, global::Licensing.EmbeddedData.ReadSingle(53487)));
                        }

                        return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context, global::Licensing.EmbeddedData.ReadDouble(53491)));
                    }

                    // None for a generic argument that is not floating-point.
                    return default(global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>);
                }

                // None for a call that has an instance or carries arguments.
                return default(global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>);
            }
        }

        /// <summary>
        /// Single-case, field-free union for Sqrt2Pi, used through its one shared instance.
        /// </summary>
        [global::System.Serializable]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        [global::System.Diagnostics.DebuggerDisplay("{DebugDisplay(),nq}")]
        public sealed class Sqrt2Pi : global::System.IEquatable<global::Alea.LibDeviceEx.Sqrt2Pi>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.LibDeviceEx.Sqrt2Pi>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The only instance the property below returns.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly global::Alea.LibDeviceEx.Sqrt2Pi sqrt2PiInstance = new global::Alea.LibDeviceEx.Sqrt2Pi();

            /// <summary>
            /// Keeps construction inside the assembly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal Sqrt2Pi()
            {
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public static global::Alea.LibDeviceEx.Sqrt2Pi Instance
            {
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return sqrt2PiInstance;
                }
            }

            /// <summary>
            /// Constant tag read from embedded data, the same for every instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public int Tag
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return global::Licensing.EmbeddedData.ReadInt32(53499);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.Runtime.CompilerServices.SpecialName]
            internal object DebugDisplay()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.LibDeviceEx.Sqrt2Pi, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.LibDeviceEx.Sqrt2Pi, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>(global::Licensing.StringPool.ReadString(655))).Invoke(this);
            }

            /// <summary>
            /// Only nullness matters; each null combination maps to its own embedded value.
            /// </summary>
            public int CompareTo(global::Alea.LibDeviceEx.Sqrt2Pi obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        return global::Licensing.EmbeddedData.ReadInt32(53503);
                    }

                    return global::Licensing.EmbeddedData.ReadInt32(53507);
                }

                if (obj != null)
                {
                    return global::Licensing.EmbeddedData.ReadInt32(53511);
                }

                return global::Licensing.EmbeddedData.ReadInt32(53515);
            }

            /// <summary>
            /// Throws InvalidCastException for objects of other types; null goes to the typed
            /// overload.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((global::Alea.LibDeviceEx.Sqrt2Pi) obj);
            }

            /// <summary>
            /// Ignores the comparer, as there are no fields to apply it to.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::Alea.LibDeviceEx.Sqrt2Pi other = (global::Alea.LibDeviceEx.Sqrt2Pi) obj;
                if (this != null)
                {
                    if (other != null)
                    {
                        return global::Licensing.EmbeddedData.ReadInt32(53519);
                    }

                    return global::Licensing.EmbeddedData.ReadInt32(53523);
                }

                if (other != null)
                {
                    return global::Licensing.EmbeddedData.ReadInt32(53527);
                }

                return global::Licensing.EmbeddedData.ReadInt32(53531);
            }

            /// <summary>
            /// The same hash for every non-null instance, in line with all instances being equal.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    int hash = global::Licensing.EmbeddedData.ReadInt32(53535);
                    hash = global::Licensing.EmbeddedData.ReadInt32(53539);
                    return hash;
                }

                return global::Licensing.EmbeddedData.ReadInt32(53543);
            }

            public override sealed int GetHashCode()
            {
                return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Equal to any object of this type, and unequal by the embedded non-match value
            /// otherwise.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj is global::Alea.LibDeviceEx.Sqrt2Pi)
                    {
                        return global::Licensing.EmbeddedData.ReadInt32(53547) != 0;
                    }

                    return global::Licensing.EmbeddedData.ReadInt32(53551) != 0;
                }

                return (obj != null ? 1 : 0) == global::Licensing.EmbeddedData.ReadInt32(53555);
            }

            /// <summary>
            /// The argument only picks this double overload; the value comes from embedded data.
            /// </summary>
            public static double GetSqrt2Pi(double _arg1)
            {
                return global::Licensing.EmbeddedData.ReadDouble(53559);
            }

            /// <summary>
            /// Float overload returning the stored single-precision value regardless of the
            /// argument.
            /// </summary>
            public static float GetSqrt2Pi(float _arg2)
            {
                return global::Licensing.EmbeddedData.ReadSingle(53567);
            }

            /// <summary>
            /// Two non-null instances are always equal, since there is no state to differ.
            /// </summary>
            public bool Equals(global::Alea.LibDeviceEx.Sqrt2Pi obj)
            {
                if (this != null)
                {
                    return obj != null;
                }

                return (obj != null ? 1 : 0) == global::Licensing.EmbeddedData.ReadInt32(53571);
            }

            /// <summary>
            /// Non-matching or null objects get the embedded fallback; a Sqrt2Pi goes on to the
            /// typed Equals.
            /// </summary>
            public override sealed bool Equals(object obj)
            {
                global::Alea.LibDeviceEx.Sqrt2Pi other = obj as global::Alea.LibDeviceEx.Sqrt2Pi;
                if (other != null)
                {
                    return this.Equals(other);
                }

                return global::Licensing.EmbeddedData.ReadInt32(53575) != 0;
            }
        }
    }
}
