/*
 * Lowers calls to fused multiply-add and reciprocal square root while an IR module is built, and
 * holds host-side methods for the same two operations. Each attribute class implements
 * ICustomCallBuilder. It checks that the call is static, has the expected number of arguments and
 * has a floating-point first argument. It then picks a single- or double-precision serialized
 * quotation, splices the argument expressions into it and hands the result to IRInstructionBuilder
 * to emit IR. When the shape does not match, Build returns null, which is F# None. Fma and Rsqrt
 * are field-less singleton union types whose comparison, equality and hashing depend only on
 * null-ness.
 */
namespace Alea
{
    public static partial class LibDeviceEx
    {
        /// <summary>
        /// Custom call builder for a three-operand fused multiply-add. The lowering comes from a
        /// prebuilt quotation rather than from hand-written IR, so changing the device code means
        /// changing the serialized quotation bytes, not this method.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class FmaAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Walks the F# argument list cell by cell to prove it has exactly three elements; in
            /// an F# list the empty list is the cell whose TailOrNull is null. Returns null (None)
            /// for instance calls and for any other arity, so the caller can treat the call as
            /// unhandled.
            /// </summary>
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> arguments)
            {
                // Trace for arguments [a; b; c]: arguments.TailOrNull is cell b, which is
                // non-null, so the list is not empty. The call must also carry no instance value,
                // so only static calls qualify.
                if (object.ReferenceEquals(instance, null) && object.ReferenceEquals(arguments.TailOrNull, null) == false)
                {
                    Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> list = arguments;
                    // list.TailOrNull.TailOrNull is cell c, which is non-null, so there are at
                    // least two arguments.
                    if (object.ReferenceEquals(list.TailOrNull.TailOrNull, null) == false)
                    {
                        Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> tail = list.TailOrNull;
                        // tail is cell b, and tail.TailOrNull.TailOrNull is the empty list, which
                        // is a non-null cell, so there are at least three arguments.
                        if (object.ReferenceEquals(tail.TailOrNull.TailOrNull, null) == false)
                        {
                            Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> lastCell = tail.TailOrNull;
                            // lastCell is cell c. Its tail is the empty list, whose TailOrNull is
                            // null, which proves there are exactly three arguments. With a fourth
                            // argument d, lastCell.TailOrNull would be cell d with a non-null
                            // tail, and control would fall through to return null.
                            if (object.ReferenceEquals(lastCell.TailOrNull.TailOrNull, null))
                            {
                                // Only the first operand's type is inspected. Here value briefly
                                // holds the first argument just for that test.
                                Constructs.IRValue value = list.HeadOrDefault;
                                Constructs.IRType type = value.Type;
                                // A non-null TryFloatingPoint means the IR type is a
                                // floating-point type; integer or other operands fall through to
                                // return null.
                                if (object.ReferenceEquals(type.TryFloatingPoint, null) == false)
                                {
                                    // value is reused for the third operand. From here on, x, y
                                    // and value are the three operands in call order.
                                    value = lastCell.HeadOrDefault;
                                    Constructs.IRValue y = tail.HeadOrDefault;
                                    Constructs.IRValue x = list.HeadOrDefault;
                                    Builders.IRInstructionBuilder builder;
                                    Microsoft.FSharp.Quotations.FSharpExpr expr;
                                    TargetGPU[] targets;
                                    // Compares the floating-point kind tag of the first operand
                                    // with an embedded integer. The branch taken on a match lists
                                    // typeof(float) among its referenced types; the else branch
                                    // lists typeof(double).
                                    if (x.Type.FloatingPoint.Kind.Tag == Licensing.EmbeddedData.ReadInt32(59373))
                                    {
                                        builder = Builders.IRInstructionBuilder.Instance;
                                        System.Type qualifyingType = typeof(Licensing.DeviceMathFunctions);
                                        // The referenced-type array and each slot index are read
                                        // from embedded data. These types must be the ones the
                                        // serialized quotation refers to, by position, or
                                        // Deserialize40 cannot resolve its references.
                                        System.Type[] referencedTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(59377)];
                                        referencedTypes[Licensing.EmbeddedData.ReadInt32(59381)] = typeof(LibDevice);
                                        referencedTypes[Licensing.EmbeddedData.ReadInt32(59385)] = typeof(float);
                                        referencedTypes[Licensing.EmbeddedData.ReadInt32(59389)] = typeof(System.Tuple<,>);
                                        referencedTypes[Licensing.EmbeddedData.ReadInt32(59393)] = typeof(string);
                                        referencedTypes[Licensing.EmbeddedData.ReadInt32(59397)] = typeof(System.Tuple<,,,,>);
                                        referencedTypes[Licensing.EmbeddedData.ReadInt32(59401)] = typeof(int);
                                        // The splice-type array is sized from embedded data and
                                        // left unfilled. spliceExprs receives the quotation
                                        // expressions behind the three IR values, in operand
                                        // order: x, y, then the third operand.
                                        System.Type[] spliceTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(59405)];
                                        Microsoft.FSharp.Quotations.FSharpExpr[] spliceExprs = new Microsoft.FSharp.Quotations.FSharpExpr[Licensing.EmbeddedData.ReadInt32(59409)];
                                        spliceExprs[Licensing.EmbeddedData.ReadInt32(59413)] = x.Properties3.Expr;
                                        spliceExprs[Licensing.EmbeddedData.ReadInt32(59417)] = y.Properties3.Expr;
                                        spliceExprs[Licensing.EmbeddedData.ReadInt32(59421)] = value.Properties3.Expr;
                                        // The buffer length and the packed block offset both come
                                        // from embedded data. The copied bytes are the serialized
                                        // quotation body, so the length must match the block or
                                        // deserialization fails.
                                        byte[] bytes = new byte[Licensing.EmbeddedData.ReadInt32(59425)];
                                        Licensing.EmbeddedData.CopyPackedBlock(bytes, 59429);
                                        // Deserialize40 rebuilds the quotation, resolving names
                                        // against DeviceMathFunctions and filling its holes with
                                        // the three operand expressions.
                                        expr = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(qualifyingType, referencedTypes, spliceTypes, spliceExprs, bytes);
                                        targets = context.CompileOptions.TargetGPUs;
                                        // BuildExpr compiles the rebuilt quotation into IR in the
                                        // same building context. The result is wrapped in Some, so
                                        // the caller uses it as the call's value.
                                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(context, expr));
                                    }
                                    else
                                    {
                                        // Double-precision counterpart of the branch above. It has
                                        // the same steps and splice order, but different embedded
                                        // offsets, typeof(double) among the referenced types and a
                                        // different serialized quotation.
                                        builder = Builders.IRInstructionBuilder.Instance;
                                        System.Type qualifyingType = typeof(Licensing.DeviceMathFunctions);
                                        System.Type[] referencedTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(60234)];
                                        referencedTypes[Licensing.EmbeddedData.ReadInt32(60238)] = typeof(LibDevice);
                                        referencedTypes[Licensing.EmbeddedData.ReadInt32(60242)] = typeof(double);
                                        referencedTypes[Licensing.EmbeddedData.ReadInt32(60246)] = typeof(System.Tuple<,>);
                                        referencedTypes[Licensing.EmbeddedData.ReadInt32(60250)] = typeof(string);
                                        referencedTypes[Licensing.EmbeddedData.ReadInt32(60254)] = typeof(System.Tuple<,,,,>);
                                        referencedTypes[Licensing.EmbeddedData.ReadInt32(60258)] = typeof(int);
                                        System.Type[] spliceTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(60262)];
                                        Microsoft.FSharp.Quotations.FSharpExpr[] spliceExprs = new Microsoft.FSharp.Quotations.FSharpExpr[Licensing.EmbeddedData.ReadInt32(60266)];
                                        spliceExprs[Licensing.EmbeddedData.ReadInt32(60270)] = x.Properties3.Expr;
                                        spliceExprs[Licensing.EmbeddedData.ReadInt32(60274)] = y.Properties3.Expr;
                                        spliceExprs[Licensing.EmbeddedData.ReadInt32(60278)] = value.Properties3.Expr;
                                        byte[] bytes = new byte[Licensing.EmbeddedData.ReadInt32(60282)];
                                        Licensing.EmbeddedData.CopyPackedBlock(bytes, 60286);
                                        expr = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(qualifyingType, referencedTypes, spliceTypes, spliceExprs, bytes);
                                        targets = context.CompileOptions.TargetGPUs;
                                        return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(context, expr));
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached for any shape the builder does not handle: an instance call, fewer or
                // more than three arguments, or a first operand that is not floating point.
                return null;
            }
        }

        /// <summary>
        /// Single-case union type with no fields. Its one shared instance stands for the Fma case,
        /// and its static FusedMultiplyAdd methods are the host-side entry points.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Diagnostics.DebuggerDisplayAttribute("{DebugDisplay(),nq}")]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public sealed class Fma : System.IEquatable<LibDeviceEx.Fma>, System.Collections.IStructuralEquatable, System.IComparable<LibDeviceEx.Fma>, System.IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// SharedInstance is the only instance created in this class; the constructor is
            /// internal, so outside code reaches it through Instance.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly LibDeviceEx.Fma SharedInstance = new LibDeviceEx.Fma();

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Fma()
            {
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static LibDeviceEx.Fma Instance
            {
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return LibDeviceEx.Fma.SharedInstance;
                }
            }

            /// <summary>
            /// Tag reads its value from embedded data. With one case and no fields, nothing else
            /// can change it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Tag
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute()]
                get
                {
                    return Licensing.EmbeddedData.ReadInt32(61090);
                }
            }

            /// <summary>
            /// Used by the DebuggerDisplay attribute; it formats this instance with a printf format
            /// read from the string pool.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal object DebugDisplay()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<LibDeviceEx.Fma,System.String>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<LibDeviceEx.Fma,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>(Licensing.StringPool.ReadString(655))).Invoke(this);
            }

            /// <summary>
            /// Fma has no fields, so the result depends only on which of this and obj are null.
            /// Each of the four null/non-null combinations returns its own embedded constant.
            /// </summary>
            public int CompareTo(LibDeviceEx.Fma obj)
            {
                if (this == null)
                {
                    if (obj == null)
                    {
                        return Licensing.EmbeddedData.ReadInt32(61106);
                    }
                    else
                    {
                        return Licensing.EmbeddedData.ReadInt32(61102);
                    }
                }
                else
                {
                    if (obj != null)
                    {
                        return Licensing.EmbeddedData.ReadInt32(61094);
                    }
                    else
                    {
                        return Licensing.EmbeddedData.ReadInt32(61098);
                    }
                }
            }

            /// <summary>
            /// Casts and delegates. A non-null argument of another type throws InvalidCastException
            /// at the cast.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((LibDeviceEx.Fma)obj);
            }

            /// <summary>
            /// Structural comparison never consults comp. It uses the same four null cases as
            /// CompareTo(Fma), each with its own embedded constant.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                LibDeviceEx.Fma other = (LibDeviceEx.Fma)obj;
                if (this == null)
                {
                    if (other == null)
                    {
                        return Licensing.EmbeddedData.ReadInt32(61122);
                    }
                    else
                    {
                        return Licensing.EmbeddedData.ReadInt32(61118);
                    }
                }
                else
                {
                    if (other != null)
                    {
                        return Licensing.EmbeddedData.ReadInt32(61110);
                    }
                    else
                    {
                        return Licensing.EmbeddedData.ReadInt32(61114);
                    }
                }
            }

            /// <summary>
            /// The hash never consults comp and depends only on whether this is null. Every
            /// non-null instance therefore hashes alike, which fits Equals(Fma) treating any two
            /// non-null instances as equal.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return Licensing.EmbeddedData.ReadInt32(61134);
                }
                else
                {
                    int hash = Licensing.EmbeddedData.ReadInt32(61126);
                    hash = Licensing.EmbeddedData.ReadInt32(61130);
                    return hash;
                }
            }

            /// <summary>
            /// Passes the F# generic equality comparer, which the overload above does not use.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// With a non-null this, the result depends only on whether obj is an Fma, with each
            /// outcome read from embedded data. The comparer is not used.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(61146);
                }
                else
                {
                    if (obj is LibDeviceEx.Fma)
                    {
                        return Licensing.EmbeddedData.ReadInt32(61138) != 0;
                    }
                    else
                    {
                        return Licensing.EmbeddedData.ReadInt32(61142) != 0;
                    }
                }
            }

            /// <summary>
            /// The host-side double version does not compute a result. It formats a message from a
            /// pooled format string and a pooled argument, then FailWithDoubleFunc passes that
            /// message to failwith, which throws. A host call therefore raises an exception, and x,
            /// y and z never reach the message.
            /// </summary>
            public static double FusedMultiplyAdd(double x, double y, double z)
            {
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Double,Microsoft.FSharp.Core.FSharpFunc<System.String,System.Double>>(new FailWithDoubleFunc(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.Double>,Microsoft.FSharp.Core.Unit,System.String,System.Double,System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(58352));
            }

            /// <summary>
            /// Single-precision counterpart. It uses the same format string but a different pooled
            /// argument string, and FailWithFloatFunc as the continuation, so host calls also
            /// throw.
            /// </summary>
            public static float FusedMultiplyAdd(float x, float y, float z)
            {
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Single,Microsoft.FSharp.Core.FSharpFunc<System.String,System.Single>>(new FailWithFloatFunc(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.Single>,Microsoft.FSharp.Core.Unit,System.String,System.Single,System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(58369));
            }

            /// <summary>
            /// With a non-null this, any non-null Fma counts as equal, because the type carries no
            /// state.
            /// </summary>
            public bool Equals(LibDeviceEx.Fma obj)
            {
                if (this == null)
                {
                    return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(61150);
                }
                else
                {
                    return obj != null;
                }
            }

            /// <summary>
            /// The as cast yields null both for null and for objects of other types. Either case
            /// returns an embedded constant instead of calling Equals(Fma).
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                LibDeviceEx.Fma other = obj as LibDeviceEx.Fma;
                if (other != null)
                {
                    return Equals(other);
                }
                else
                {
                    return Licensing.EmbeddedData.ReadInt32(61154) != 0;
                }
            }
        }

        /// <summary>
        /// F# function value used as the continuation of PrintFormatToStringThen. It passes the
        /// formatted string to failwith, so Invoke never returns normally; the double return type
        /// only fits the FSharpFunc signature.
        /// </summary>
        [System.Serializable]
        internal class FailWithDoubleFunc : Microsoft.FSharp.Core.FSharpFunc<System.String,System.Double>
        {
            internal FailWithDoubleFunc()
            {
            }

            public override double Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<System.Double>(message);
            }
        }

        /// <summary>
        /// Single-precision twin of FailWithDoubleFunc; it throws with the formatted message and
        /// never returns a float.
        /// </summary>
        [System.Serializable]
        internal class FailWithFloatFunc : Microsoft.FSharp.Core.FSharpFunc<System.String,System.Single>
        {
            internal FailWithFloatFunc()
            {
            }

            public override float Invoke(string message)
            {
                return Microsoft.FSharp.Core.Operators.FailWith<System.Single>(message);
            }
        }

        /// <summary>
        /// Custom call builder for a one-operand reciprocal square root. It follows the same
        /// quotation-splicing scheme as FmaAttribute, with a single splice.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class RsqrtAttribute : System.Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Accepts only a static call with exactly one floating-point argument. Any other shape
            /// returns null (None).
            /// </summary>
            Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> instance, System.Reflection.MethodInfo method, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> arguments)
            {
                // Trace for arguments [a]: arguments.TailOrNull is the empty list, which is a
                // non-null cell, so there is at least one argument. An instance value rules the
                // call out.
                if (object.ReferenceEquals(instance, null) && object.ReferenceEquals(arguments.TailOrNull, null) == false)
                {
                    Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> list = arguments;
                    // list.TailOrNull is the empty list, whose own TailOrNull is null, proving
                    // there is exactly one argument. For [a; b], list.TailOrNull is cell b, whose
                    // tail is non-null, so the test fails.
                    if (object.ReferenceEquals(list.TailOrNull.TailOrNull, null))
                    {
                        Constructs.IRValue value = list.HeadOrDefault;
                        Constructs.IRType type = value.Type;
                        // A non-floating-point operand falls through to return null.
                        if (object.ReferenceEquals(type.TryFloatingPoint, null) == false)
                        {
                            // Reads the same head again, so value stays the single operand that
                            // the branches below splice in.
                            value = list.HeadOrDefault;
                            Builders.IRInstructionBuilder builder;
                            Microsoft.FSharp.Quotations.FSharpExpr expr;
                            TargetGPU[] targets;
                            // The branch taken when the kind tag matches the embedded integer
                            // lists typeof(float); the else branch lists typeof(double).
                            if (value.Type.FloatingPoint.Kind.Tag == Licensing.EmbeddedData.ReadInt32(61158))
                            {
                                builder = Builders.IRInstructionBuilder.Instance;
                                System.Type qualifyingType = typeof(Licensing.DeviceMathFunctions);
                                // The referenced-type order and slot indices come from embedded
                                // data and must agree with what the serialized quotation expects.
                                System.Type[] referencedTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(61162)];
                                referencedTypes[Licensing.EmbeddedData.ReadInt32(61166)] = typeof(LibDevice);
                                referencedTypes[Licensing.EmbeddedData.ReadInt32(61170)] = typeof(float);
                                referencedTypes[Licensing.EmbeddedData.ReadInt32(61174)] = typeof(System.Tuple<,>);
                                referencedTypes[Licensing.EmbeddedData.ReadInt32(61178)] = typeof(string);
                                referencedTypes[Licensing.EmbeddedData.ReadInt32(61182)] = typeof(System.Tuple<,,,,>);
                                referencedTypes[Licensing.EmbeddedData.ReadInt32(61186)] = typeof(int);
                                System.Type[] spliceTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(61190)];
                                Microsoft.FSharp.Quotations.FSharpExpr[] spliceExprs = new Microsoft.FSharp.Quotations.FSharpExpr[Licensing.EmbeddedData.ReadInt32(61194)];
                                // The only splice is the operand's quotation expression, so the
                                // serialized body has exactly one hole to fill.
                                spliceExprs[Licensing.EmbeddedData.ReadInt32(61198)] = value.Properties3.Expr;
                                byte[] bytes = new byte[Licensing.EmbeddedData.ReadInt32(61202)];
                                Licensing.EmbeddedData.CopyPackedBlock(bytes, 61206);
                                expr = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(qualifyingType, referencedTypes, spliceTypes, spliceExprs, bytes);
                                targets = context.CompileOptions.TargetGPUs;
                                return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(context, expr));
                            }
                            else
                            {
                                // Double-precision counterpart, with its own embedded offsets and
                                // serialized quotation.
                                builder = Builders.IRInstructionBuilder.Instance;
                                System.Type qualifyingType = typeof(Licensing.DeviceMathFunctions);
                                System.Type[] referencedTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(61657)];
                                referencedTypes[Licensing.EmbeddedData.ReadInt32(61661)] = typeof(LibDevice);
                                referencedTypes[Licensing.EmbeddedData.ReadInt32(61665)] = typeof(double);
                                referencedTypes[Licensing.EmbeddedData.ReadInt32(61669)] = typeof(System.Tuple<,>);
                                referencedTypes[Licensing.EmbeddedData.ReadInt32(61673)] = typeof(string);
                                referencedTypes[Licensing.EmbeddedData.ReadInt32(61677)] = typeof(System.Tuple<,,,,>);
                                referencedTypes[Licensing.EmbeddedData.ReadInt32(61681)] = typeof(int);
                                System.Type[] spliceTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(61685)];
                                Microsoft.FSharp.Quotations.FSharpExpr[] spliceExprs = new Microsoft.FSharp.Quotations.FSharpExpr[Licensing.EmbeddedData.ReadInt32(61689)];
                                spliceExprs[Licensing.EmbeddedData.ReadInt32(61693)] = value.Properties3.Expr;
                                byte[] bytes = new byte[Licensing.EmbeddedData.ReadInt32(61697)];
                                Licensing.EmbeddedData.CopyPackedBlock(bytes, 61701);
                                expr = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(qualifyingType, referencedTypes, spliceTypes, spliceExprs, bytes);
                                targets = context.CompileOptions.TargetGPUs;
                                return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(context, expr));
                            }
                        }
                    }
                }
                // Returned for instance calls, calls with zero or several arguments, and
                // non-floating-point operands.
                return null;
            }
        }

        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Diagnostics.DebuggerDisplayAttribute("{DebugDisplay(),nq}")]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public sealed partial class Rsqrt : System.IEquatable<LibDeviceEx.Rsqrt>, System.Collections.IStructuralEquatable, System.IComparable<LibDeviceEx.Rsqrt>, System.IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Rsqrt follows the same field-less singleton pattern as Fma, and SharedInstance is
            /// the only instance it creates. The static ReciprocalSqrt methods at the end give
            /// host-side results.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly LibDeviceEx.Rsqrt SharedInstance = new LibDeviceEx.Rsqrt();

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Rsqrt()
            {
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static LibDeviceEx.Rsqrt Instance
            {
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return LibDeviceEx.Rsqrt.SharedInstance;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Tag
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute()]
                get
                {
                    // The value is read from embedded data; with no fields, nothing else can
                    // affect it.
                    return Licensing.EmbeddedData.ReadInt32(62151);
                }
            }

            [System.Runtime.CompilerServices.SpecialName()]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal object DebugDisplay()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<LibDeviceEx.Rsqrt,System.String>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<LibDeviceEx.Rsqrt,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>(Licensing.StringPool.ReadString(655))).Invoke(this);
            }

            /// <summary>
            /// The result depends only on the null-ness of this and obj; each of the four cases
            /// returns its own embedded constant.
            /// </summary>
            public int CompareTo(LibDeviceEx.Rsqrt obj)
            {
                if (this == null)
                {
                    if (obj == null)
                    {
                        return Licensing.EmbeddedData.ReadInt32(62167);
                    }
                    else
                    {
                        return Licensing.EmbeddedData.ReadInt32(62163);
                    }
                }
                else
                {
                    if (obj != null)
                    {
                        return Licensing.EmbeddedData.ReadInt32(62155);
                    }
                    else
                    {
                        return Licensing.EmbeddedData.ReadInt32(62159);
                    }
                }
            }

            /// <summary>
            /// A non-null argument of another type throws InvalidCastException at the cast.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((LibDeviceEx.Rsqrt)obj);
            }

            /// <summary>
            /// comp is never consulted; the same four null cases apply as in CompareTo(Rsqrt).
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                LibDeviceEx.Rsqrt other = (LibDeviceEx.Rsqrt)obj;
                if (this == null)
                {
                    if (other == null)
                    {
                        return Licensing.EmbeddedData.ReadInt32(62183);
                    }
                    else
                    {
                        return Licensing.EmbeddedData.ReadInt32(62179);
                    }
                }
                else
                {
                    if (other != null)
                    {
                        return Licensing.EmbeddedData.ReadInt32(62171);
                    }
                    else
                    {
                        return Licensing.EmbeddedData.ReadInt32(62175);
                    }
                }
            }

            /// <summary>
            /// Independent of comp. Every non-null instance gets the same hash, which fits Equals
            /// treating any two non-null Rsqrt as equal.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return Licensing.EmbeddedData.ReadInt32(62195);
                }
                else
                {
                    int hash = Licensing.EmbeddedData.ReadInt32(62187);
                    hash = Licensing.EmbeddedData.ReadInt32(62191);
                    return hash;
                }
            }

            public sealed override int GetHashCode()
            {
                return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// The type test alone picks between two embedded results; the comparer is unused.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(62207);
                }
                else
                {
                    if (obj is LibDeviceEx.Rsqrt)
                    {
                        return Licensing.EmbeddedData.ReadInt32(62199) != 0;
                    }
                    else
                    {
                        return Licensing.EmbeddedData.ReadInt32(62203) != 0;
                    }
                }
            }

            /// <summary>
            /// Unlike Fma, this overload does not test this for null: it returns true for any
            /// non-null argument and false for null.
            /// </summary>
            public bool Equals(LibDeviceEx.Rsqrt obj)
            {
                return obj != null;
            }

            /// <summary>
            /// Returns true exactly when obj is an Rsqrt. null and objects of other types give null
            /// from the as cast, so the &amp;&amp; short-circuits to false.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                LibDeviceEx.Rsqrt other = obj as LibDeviceEx.Rsqrt;
                return other != null && Equals(other);
            }

            /// <summary>
            /// Host implementation that divides an embedded double constant by Math.Sqrt(x). For x
            /// = 0 the divisor is 0, and for negative x Math.Sqrt returns NaN, so those cases
            /// follow IEEE division rules instead of throwing.
            /// </summary>
            public static double ReciprocalSqrt(double x)
            {
                return Licensing.EmbeddedData.ReadDouble(62211) / System.Math.Sqrt(x);
            }

            public static float ReciprocalSqrt(float x)
            {
                // The float argument widens to double for Math.Sqrt, and the root is cast back to
                // float before the division. The division therefore runs in single precision
                // against an embedded single constant.
                return Licensing.EmbeddedData.ReadSingle(62219) / (float)System.Math.Sqrt(x);
            }
        }
    }
}
