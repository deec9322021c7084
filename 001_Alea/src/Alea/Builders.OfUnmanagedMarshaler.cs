/*
 * Converts between CLR values and unmanaged memory laid out by IR types, by running an ordered
 * list of steps and keeping the first one that answers Some. On the way back, Marshal hands off to
 * Marshal2, which calls TryPick over the list from GetMarshalers and falls back to FormatFailure
 * when no step answers. Most steps take a next function so that struct and union fields can be
 * read recursively. The steps share the customBuilders dictionary, which holds marshalers keyed by
 * CLR type, and reach the instance through the @this reference that the constructor sets. The
 * ToUnmanagedMarshaler part uses the same pick-first pattern for the opposite direction.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Builders
    {
        public sealed partial class ToUnmanagedMarshaler
        {
            /// <summary>
            /// Builds the step list for the to-unmanaged direction, with each wrapper holding this
            /// builder. The array order is the priority order, because TryPick stops at the first
            /// wrapper that yields Some.
            /// </summary>
            internal FSharpList<FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>>>>> GetMarshalers<TIRType, TObject>() where TIRType : Constructs.IRType
            {
                var marshalers = new FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>>>>[]
                {
                    new MarshalerBinder<TIRType, TObject>(this),
                    new MarshalerBinder2<TIRType, TObject>(this),
                    new MarshalerStepBinder<TIRType, TObject>(this),
                    new MarshalerChainBinder<TIRType, TObject>(this),
                    new MarshalerInvokeBinder<TIRType, TObject>(this),
                    new MarshalerCurriedBinder<TIRType, TObject>(this),
                    new MarshalerBinderCurried<TIRType, TObject>(this),
                    new MarshalPhaseCurry<TIRType, TObject>(this)
                };
                // The list is rebuilt on every call, so each marshal gets fresh wrapper objects.
                return ListModule.OfArray(marshalers);
            }

            /// <summary>
            /// Writes clrObject into buffer as irType by trying each step from GetMarshalers
            /// through MarshalPhaseApplier, and calls FormatUnsupported when none of them answers.
            /// </summary>
            internal void MarshalWithPicks(ToUnmanagedMarshalContext ctx, Constructs.IRType irType, object clrObject, IntPtr buffer)
            {
                object value = clrObject == null ? null : clrObject;
                @this.contents.CheckActivation();
                // The steps are requested with IRType and object as the type arguments, so every
                // wrapper sees the general types and not narrower ones.
                var picked = ListModule.TryPick<FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>>>>, Unit>(new MarshalPhaseApplier(this, ctx, irType, buffer, value), GetMarshalers<Constructs.IRType, object>());
                // A None result from TryPick arrives here as null, because F# represents None as
                // null.
                if (picked == null)
                {
                    FormatUnsupported<Unit>(irType, value);
                }
            }
        }

        /// <summary>
        /// OfUnmanagedMarshalers marshal unmanaged data back to CLR objects,
        /// also by a custom marshaler.
        /// </summary>
        [Serializable]
        public sealed partial class OfUnmanagedMarshaler : OverloadableBuilder<Type, ICustomOfUnmanagedMarshaler>
        {
            /// <summary>
            /// Holds a reference to this instance and is set in the constructor; Marshal2 and
            /// TryMarshalByBuilder read the builder through it and check it with CheckThis first.
            /// </summary>
            internal FSharpRef<OfUnmanagedMarshaler> @this;
            /// <summary>
            /// Backs Instance; Lazy.Value creates the builder on first access and returns that same
            /// object on every later read.
            /// </summary>
            internal static Lazy<OfUnmanagedMarshaler> instanceLazy;

            /// <summary>
            /// The instance is made by the start-up of its module (BuilderBootstrap).
            /// </summary>
            static OfUnmanagedMarshaler()
            {
                // Reading a static member of BuilderBootstrap runs its type initializer before any
                // static member of this class is used; the value itself is discarded.
                _ = Licensing.BuilderBootstrap.Version;
            }
            internal static int initState;

            public static OfUnmanagedMarshaler Instance
            {
                get { return instanceLazy.Value; }
            }

            /// <summary>
            /// Public entry point for reading a CLR value back; it adds nothing to Marshal2.
            /// </summary>
            public OfUnmanagedMarshalResult Marshal(OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, IntPtr buffer)
            {
                return Marshal2(ctx, irType, clrType, buffer);
            }

            /// <summary>
            /// Builds a printf-style formatter from a pooled format string that takes the CLR type
            /// first and the IR type second, and passes the formatted text to the ErrorThrower2
            /// continuation. The generic return type lets Marshal2 use the call where a result is
            /// expected.
            /// </summary>
            internal T FormatFailure<T>(Constructs.IRType irType, Type clrType)
            {
                FSharpFunc<Type, FSharpFunc<Constructs.IRType, T>> format = PrintfModule.PrintFormatToStringThen<T, FSharpFunc<Type, FSharpFunc<Constructs.IRType, T>>>(
                    new ErrorThrower2<T>(),
                    new PrintfFormat<FSharpFunc<Type, FSharpFunc<Constructs.IRType, T>>, Unit, string, T, Tuple<Type, Constructs.IRType>>(Licensing.StringPool.ReadString(75260)));
                // InvokeFast applies both curried arguments in a single call, clrType first and
                // then irType, which matches the order in the format's tuple type.
                return FSharpFunc<Type, Constructs.IRType>.InvokeFast<T>(new ClrTypeBinder<T>(format), clrType, irType);
            }

            /// <summary>
            /// Lets an object already placed in the context read itself. The next function is not
            /// used, because the object does all of the reading.
            /// </summary>
            internal FSharpOption<OfUnmanagedMarshalResult> TryMarshalCustom(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> next, OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, IntPtr buffer)
            {
                FSharpOption<object> inplace = ctx.inplaceObject;
                // An IR type that refers to itself is rejected here, before the in-place object is
                // looked at.
                if (irType.TrySelfReference != null)
                {
                    throw new Exception(Licensing.StringPool.ReadString(75363));
                }
                if (inplace != null)
                {
                    object value = inplace.Value;
                    // The custom path is taken only when the null test of the in-place value
                    // equals a flag read from embedded data; otherwise the step gives None.
                    if ((value == null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(117199))
                    {
                        // An in-place object that does not implement ICustomOfUnmanagedMarshaler
                        // gives None, so the next step in the list is tried.
                        var custom = value as ICustomOfUnmanagedMarshaler;
                        if (custom != null)
                        {
                            return custom.Marshal(ctx, irType, clrType, buffer);
                        }
                        return null;
                    }
                }
                return null;
            }

            /// <summary>
            /// Looks for attributes on clrType that implement ICustomOfUnmanagedMarshaler and tries
            /// each through OfUnmanagedAttrDispatcher, keeping the first Some. A type with no such
            /// attribute gives an empty array and therefore None.
            /// </summary>
            internal FSharpOption<OfUnmanagedMarshalResult> TryMarshalFromAttributes(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> next, OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, IntPtr buffer)
            {
                // The inherit argument of GetCustomAttributes comes from embedded data and decides
                // whether base-type attributes are included.
                object[] attributes = clrType.GetCustomAttributes(typeof(ICustomOfUnmanagedMarshaler), Licensing.EmbeddedData.ReadInt32(117203) != 0);
                return ArrayModule.TryPick<object, OfUnmanagedMarshalResult>(new OfUnmanagedAttrDispatcher(ctx, irType, clrType, buffer), attributes);
            }

            internal OfUnmanagedMarshaler()
            {
                // The reference cell points back at the new instance, so later code can reach the
                // builder through @this.contents.
                this.@this = new FSharpRef<OfUnmanagedMarshaler>(this);
            }

            /// <summary>
            /// The steps tried by Marshal2, in priority order: an in-place object that reads itself,
            /// attributes on the CLR type, marshalers registered for it, the built-in cases (primitives,
            /// structs, enums, arrays), and F# unions.
            /// </summary>
            internal FSharpList<FSharpFunc<FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>>, FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>>>> GetMarshalers<TIRType, TType>() where TIRType : Constructs.IRType where TType : Type
            {
                // There are five entries, and their order sets the priority that Marshal2 follows.
                return ListModule.OfArray(new FSharpFunc<FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>>, FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>>>[]
                {
                    new ListBuilderFactory<TIRType, TType>(this),
                    new ContextMarshalFactory<TIRType, TType>(this),
                    new ContextRetainFactory<TIRType, TType>(this),
                    new ListBuilderFactoryN<TIRType, TType>(this),
                    new ListBuilderFactoryT<TIRType, TType>(this)
                });
            }

            /// <summary>
            /// Reads a value of clrType laid out as irType at buffer. The first step that answers Some
            /// gives the result; when none does, the pair is reported as unsupported.
            /// </summary>
            internal OfUnmanagedMarshalResult Marshal2(OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, IntPtr buffer)
            {
                // CheckThis throws if the instance is not yet initialized, and the activation
                // check then runs before any step does.
                LanguagePrimitives.IntrinsicFunctions.CheckThis(this.@this.contents).CheckActivation();
                FSharpOption<OfUnmanagedMarshalResult> picked = ListModule.TryPick<FSharpFunc<FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>>, FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>>>, OfUnmanagedMarshalResult>(new DefaultMarshalMatcher(this, ctx, irType, clrType, buffer), GetMarshalers<Constructs.IRType, Type>());
                // A null (None) result means that no step could handle this pair of IR and CLR
                // types.
                return picked == null ? FormatFailure<OfUnmanagedMarshalResult>(irType, clrType) : picked.Value;
            }

            /// <summary>
            /// Marshalers registered for the exact CLR type are tried first, then those registered for its
            /// generic type definition; the first Some wins.
            /// </summary>
            internal FSharpOption<OfUnmanagedMarshalResult> TryMarshalByBuilder(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> next, OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, IntPtr buffer)
            {
                // customBuilders maps a CLR type, or a generic type definition, to a list of
                // registered marshalers.
                var builders = LanguagePrimitives.IntrinsicFunctions.CheckThis(this.@this.contents).customBuilders;
                // If the exact type has an entry, only that list is tried. For example, with
                // entries for both List<int> and List<> and none of the List<int> marshalers
                // answering, the result is None and the List<> entry is never consulted.
                if (builders.ContainsKey(clrType))
                {
                    return ListModule.TryPick<ICustomOfUnmanagedMarshaler, OfUnmanagedMarshalResult>(new CustomBuilderMatcher2(ctx, irType, clrType, buffer), builders[clrType]);
                }
                // For a closed generic such as List<int>, the lookup key becomes List<>, so one
                // registration can cover every instantiation.
                if (clrType.IsGenericType && builders.ContainsKey(clrType.GetGenericTypeDefinition()))
                {
                    return ListModule.TryPick<ICustomOfUnmanagedMarshaler, OfUnmanagedMarshalResult>(new MarshalerInvokeFunc(ctx, irType, clrType, buffer), builders[clrType.GetGenericTypeDefinition()]);
                }
                return null;
            }

            /// <summary>
            /// The built-in cases, the mirror of ToUnmanagedMarshaler's primitive and value steps:
            /// primitives are read in their native size, structs field by field (or in one block when
            /// blittable), enums and fixed-length arrays through MarshalTypeValue, and arrays of structs by
            /// the marshalers registered for System.Array. Anything else yields None.
            /// </summary>
            internal FSharpOption<OfUnmanagedMarshalResult> TryMarshalValue(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> next, OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, IntPtr buffer)
            {
                // Primitives are checked first; a null result means clrType is not one of the
                // primitive types listed and the later cases are tried.
                object primitive = ReadPrimitive(irType, clrType, buffer);
                if (primitive != null)
                {
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(primitive));
                }
                // This path needs both a simple CLR value type and a struct IR type; when either
                // is missing, control goes on to MarshalTypeValue.
                if (Licensing.PlatformInterop.ReflectionUtil.IsSimpleValueType(clrType) && irType.TryStruct != null)
                {
                    if (Licensing.PlatformInterop.ReflectionUtil.IsBlittable(clrType))
                    {
                        // A blittable struct has the same layout in managed and unmanaged memory,
                        // so PtrToStructure copies it in one block.
                        return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, clrType)));
                    }
                    // Fields are matched by the IR field names, as on the way out.
                    Constructs.IRStructFieldInfo[] fieldInfos = irType.Struct.FieldInfos;
                    // Each IR field name must name a field of clrType that BindingFlag can reach,
                    // because the field type is read from the result without a check.
                    System.Reflection.FieldInfo[] fields = new System.Reflection.FieldInfo[fieldInfos.Length];
                    Type[] fieldTypes = new Type[fieldInfos.Length];
                    for (int i = 0; i < fieldInfos.Length; i++)
                    {
                        fields[i] = clrType.GetField(fieldInfos[i].name2, Licensing.PlatformInterop.ReflectionUtil.BindingFlag);
                        fieldTypes[i] = fields[i].FieldType;
                    }
                    // The struct IR type reads one value for each field type, in IR field order,
                    // and uses next for any field that is not itself a primitive.
                    object[] fieldValues = irType.Struct.MarshalOfUnmanaged(ctx, fieldTypes, buffer, next);
                    // CreateInstance gives a boxed default value; because SetValue works on that
                    // same box, the returned object carries every field that was set.
                    object value = Activator.CreateInstance(clrType);
                    for (int i = 0; i < fields.Length; i++)
                    {
                        fields[i].SetValue(value, fieldValues[i]);
                    }
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(value));
                }
                // A Some from MarshalTypeValue ends the step; a None falls through to the array
                // case below.
                FSharpOption<OfUnmanagedMarshalResult> typeValue = MarshalTypeValue(next, ctx, irType, clrType, buffer, null);
                if (typeValue != null)
                {
                    return typeValue;
                }
                // Arrays with a struct IR type are handled only when marshalers are registered
                // under typeof(Array); if there are none, the step gives None.
                if (clrType.IsArray && irType.TryStruct != null)
                {
                    var builders = LanguagePrimitives.IntrinsicFunctions.CheckThis(this.@this.contents).customBuilders;
                    return builders.ContainsKey(typeof(Array))
                        ? ListModule.TryPick<ICustomOfUnmanagedMarshaler, OfUnmanagedMarshalResult>(new ArrayBuilderMatcher(ctx, irType, clrType, buffer), builders[typeof(Array)])
                        : null;
                }
                return null;
            }

            /// <summary>Reads a primitive of clrType at buffer, or returns null when clrType is not one.</summary>
            private static object ReadPrimitive(Constructs.IRType irType, Type clrType, IntPtr buffer)
            {
                // The IR size decides the width of a bool: one byte when the size is 1, otherwise
                // a 32-bit int. Any nonzero value is true, so a 4-byte value of 0x100 reads as
                // true.
                if (clrType == typeof(bool))
                    return irType.SizeInfo.size == 1 ? System.Runtime.InteropServices.Marshal.ReadByte(buffer) != 0 : System.Runtime.InteropServices.Marshal.ReadInt32(buffer) != 0;
                // The byte is reinterpreted rather than range-checked, so 0xFF becomes -1.
                if (clrType == typeof(sbyte)) return unchecked((sbyte)System.Runtime.InteropServices.Marshal.ReadByte(buffer));
                if (clrType == typeof(byte)) return System.Runtime.InteropServices.Marshal.ReadByte(buffer);
                if (clrType == typeof(short)) return System.Runtime.InteropServices.Marshal.ReadInt16(buffer);
                // The 16-bit value is reinterpreted as unsigned, so a stored -1 becomes 65535;
                // char below uses the same 16 bits as a UTF-16 code unit.
                if (clrType == typeof(ushort)) return unchecked((ushort)System.Runtime.InteropServices.Marshal.ReadInt16(buffer));
                if (clrType == typeof(char)) return unchecked((char)System.Runtime.InteropServices.Marshal.ReadInt16(buffer));
                if (clrType == typeof(int)) return System.Runtime.InteropServices.Marshal.ReadInt32(buffer);
                if (clrType == typeof(uint)) return unchecked((uint)System.Runtime.InteropServices.Marshal.ReadInt32(buffer));
                if (clrType == typeof(long)) return System.Runtime.InteropServices.Marshal.ReadInt64(buffer);
                if (clrType == typeof(ulong)) return unchecked((ulong)System.Runtime.InteropServices.Marshal.ReadInt64(buffer));
                // The 32 raw bits are reinterpreted as a float through a byte array in the
                // platform's byte order, so the value is not converted numerically.
                if (clrType == typeof(float)) return BitConverter.ToSingle(BitConverter.GetBytes(System.Runtime.InteropServices.Marshal.ReadInt32(buffer)), 0);
                // The 64 raw bits are taken as the IEEE double, so a stored long is not converted
                // numerically.
                if (clrType == typeof(double)) return BitConverter.Int64BitsToDouble(System.Runtime.InteropServices.Marshal.ReadInt64(buffer));
                if (clrType == typeof(IntPtr)) return System.Runtime.InteropServices.Marshal.ReadIntPtr(buffer);
                // The pointer bits are widened to a long and reinterpreted as unsigned, so a
                // 64-bit address with the high bit set stays a large positive value.
                if (clrType == typeof(UIntPtr)) return new UIntPtr(unchecked((ulong)System.Runtime.InteropServices.Marshal.ReadIntPtr(buffer).ToInt64()));
                // Other types, such as decimal or string, are not primitives here and return null.
                return null;
            }

            /// <summary>
            /// An F# union type whose IR type is a discriminated union is read by that type, which finds
            /// the case from the stored tag and reads its fields through next.
            /// </summary>
            internal FSharpOption<OfUnmanagedMarshalResult> TryMarshalUnion(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> next, OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, IntPtr buffer)
            {
                // Both conditions must hold: the IR type must be a discriminated union and the CLR
                // type must be an F# union; if either fails, the step gives None.
                FSharpOption<Constructs.IRDiscriminatedUnionType> unionType = irType.TryDiscriminatedUnion;
                if (unionType == null || !Microsoft.FSharp.Reflection.FSharpType.IsUnion(clrType, null))
                {
                    return null;
                }
                // The union IR type reads the case and its fields from buffer and returns the CLR
                // union value, which is wrapped as a new object.
                return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(unionType.Value.MarshalOfUnmanaged(ctx, buffer, next)));
            }
        }
    }
}
