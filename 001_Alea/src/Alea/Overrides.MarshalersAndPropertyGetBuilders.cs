/*
 * Supplies per-type routines that write boxed managed values into unmanaged memory, builders that
 * turn array property reads into IR values, and accessors for call-builder pairs. Each scalar
 * marshaler unboxes its value, stores it at offset zero of the target buffer and returns Some(())
 * to report the write. The struct marshaler first checks that the IR type is a struct. It then
 * walks the struct's memory layout and, for each field index, reads the public property at the
 * same index and sends that value back through the general marshaler at the layout's offset. The
 * property get builders return None unless an instance is present and the argument list is empty;
 * the public properties only hand out pairs and lists held in OverridesValues.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using System.Runtime.CompilerServices;
using Alea;
using System.Reflection.Emit;
using Microsoft.FSharp.Linq.RuntimeHelpers;

namespace Alea
{
    using static Alea.Builders;
    using static Alea.Constructs;

        /// <summary>
        /// Custom runtime overrides for managed marshaling of CUDA instrinsic operators.
        /// </summary>
    public static partial class Overrides
    {
        #region --marshaler--

        /// <summary>
        /// Runtime marshaler overrides.
        /// </summary>
        public static partial class CustomToUnmanagedMarshaler
        {
            #region --bool--

            /// <summary>
            /// Writes a bool as a single byte, so the buffer needs at least one writable byte.
            /// Unboxing throws InvalidCastException if the value is not a boxed bool and
            /// NullReferenceException if it is null.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class BoolMarshaler : ICustomToUnmanagedMarshaler
            {
                unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    var b = (bool)value;
                    int i;
                    // The stored byte is not the bool itself but one of two integers taken from
                    // the constant table, so the byte pattern for true and false is decided there.
                    if (b)
                    {
                        i = ConstantTable.GetInt32(38452);
                    }
                    else
                    {
                        i = ConstantTable.GetInt32(38456);
                    }

                    // The conversion keeps only the low 8 bits in an unchecked context, so a table
                    // value of 0x1FF would be stored as 0xFF.
                    var ib = (byte)i;
                    IntPtr p = buffer;
                    *((byte*)p) = ib; // offset = 0
                    // Some carrying the unit value (null in F#) signals a completed write; None is
                    // what StructMarshaler returns when it writes nothing.
                    return FSharpOption<Unit>.Some(null);
                }
            }


            #endregion

            #region --signed integer--

            /// <summary>
            /// Stores one signed byte at the start of the buffer. Unboxing needs the exact boxed
            /// type: a boxed int holding 5 fails the cast even though 5 fits in an sbyte.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class SByteMarshaler : ICustomToUnmanagedMarshaler
            {
                unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    var i8 = (sbyte)value;
                    IntPtr p = buffer;
                    *((sbyte*)p) = i8; // offset = 0
                    return FSharpOption<Unit>.Some(null);
                }
            }

            /// <summary>
            /// Writes two bytes in the machine's byte order, through a pointer whose size and
            /// alignment are not checked.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class Int16Marshaler : ICustomToUnmanagedMarshaler
            {
                unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    var i16 = (Int16)value;
                    IntPtr p = buffer;
                    *((Int16*)p) = i16; // offset = 0
                    return FSharpOption<Unit>.Some(null);
                }
            }

            /// <summary>
            /// Uses the same one-byte write as the bool case, but stores the value unchanged; a
            /// boxed sbyte fails the unbox here.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class ByteMarshaler : ICustomToUnmanagedMarshaler
            {
                unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    byte ib = (byte)value;
                    IntPtr p = buffer;
                    *((byte*)p) = ib; // offset = 0
                    return FSharpOption<Unit>.Some(null);
                }
            }

            /// <summary>
            /// Stores two unsigned bytes at offset zero, so the caller must size the buffer for the
            /// IR type.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class UInt16Marshaler : ICustomToUnmanagedMarshaler
            {
                unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    UInt16 ui16 = (UInt16)value;
                    IntPtr p = buffer;
                    *((UInt16*)p) = ui16; // offset = 0
                    return FSharpOption<Unit>.Some(null);
                }
            }


            /// <summary>
            /// Writes four bytes; on a little-endian machine the value 1 lands as 01 00 00 00.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class Int32Marshaler : ICustomToUnmanagedMarshaler
            {
                unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    var i32 = (Int32)value;
                    IntPtr p = buffer;
                    *((Int32*)p) = i32; // offset = 0
                    return FSharpOption<Unit>.Some(null);
                }
            }

            /// <summary>
            /// Stores four unsigned bytes; values above Int32.MaxValue are written bit for bit,
            /// with no range conversion.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class UInt32Marshaler : ICustomToUnmanagedMarshaler
            {
                unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    var u32 = (UInt32)value;
                    IntPtr p = buffer;
                    *((UInt32*)p) = u32; // offset 0
                    return FSharpOption<Unit>.Some(null);
                }
            }


            /// <summary>
            /// Writes eight bytes at the start of the buffer; a boxed Int32 is rejected by the
            /// unbox rather than widened.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class Int64Marshaler : ICustomToUnmanagedMarshaler
            {
                unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    var i64 = (Int64)value;
                    IntPtr p = buffer;
                    *((Int64*)p) = i64; // offset = 0
                    return FSharpOption<Unit>.Some(null);
                }
            }

            /// <summary>
            /// Stores eight unsigned bytes, with the same exact-type unboxing rule as the signed
            /// case.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class UInt64Marshaler : ICustomToUnmanagedMarshaler
            {
                unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    var u64 = (UInt64)value;
                    IntPtr p = buffer;
                    *((UInt64*)p) = u64; // offset = 0
                    return FSharpOption<Unit>.Some(null);
                }
            }

            /// <summary>
            /// Writes a native-sized integer, so 4 or 8 bytes are written depending on the process;
            /// the unmanaged layout must expect that width.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class IntPtrMarshaler : ICustomToUnmanagedMarshaler
            {
                unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    var iptr = (IntPtr)value;
                    IntPtr p = buffer;
                    *((IntPtr*)p) = iptr; // offset = 0
                    return FSharpOption<Unit>.Some(null);
                }
            }

            /// <summary>
            /// Stores an unsigned native-sized value, 4 or 8 bytes wide like IntPtr.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class UIntPtrMarshaler : ICustomToUnmanagedMarshaler
            {
                unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    var u = (UIntPtr)value;
                    IntPtr p = buffer;
                    *((UIntPtr*)p) = u; // offset = 0
                    return FSharpOption<Unit>.Some(null);
                }
            }

            #endregion

            #region --float-point--

            /// <summary>
            /// Stores the 4-byte float bits unchanged, including NaN and infinities; a boxed double
            /// fails the cast rather than being narrowed.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class SingleMarshaler : ICustomToUnmanagedMarshaler
            {
                unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    var f = (float)value;
                    IntPtr p = buffer;
                    *((float*)p) = f; // offset = 0
                    return FSharpOption<Unit>.Some(null);
                }
            }

            /// <summary>
            /// Stores the 8-byte double bits unchanged at offset zero.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class DoubleMarshaler : ICustomToUnmanagedMarshaler
            {
                unsafe FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    var d = (double)value;
                    IntPtr p = buffer;
                    *((double*)p) = d; // offset = 0
                    return FSharpOption<Unit>.Some(null);
                }
            }

            #endregion

            #region --struct--

            /// <summary>
            /// Handles one field of struct marshaling and is shaped as a two-argument F# function,
            /// so Array.iteri can call it with each layout index and entry. Its fields hold the
            /// context, the source object, the struct's base address, its IR type and the object's
            /// properties, indexed like the IR fields.
            /// </summary>
            [Serializable]
            internal class MarshalField : OptimizedClosures.FSharpFunc<int, IRStructFieldLayout, Unit>
            {
                public ToUnmanagedMarshalContext ctx;
                public object ilObject;
                public IntPtr buffer;
                public IRStructType irStructType;
                public PropertyInfo[] ilFieldInfos;
                internal MarshalField(ToUnmanagedMarshalContext ctx, object ilObject, IntPtr buffer, IRStructType irStructType, PropertyInfo[] ilFieldInfos) : base()
                {
                    this.ctx = ctx;
                    this.ilObject = ilObject;
                    this.buffer = buffer;
                    this.irStructType = irStructType;
                    this.ilFieldInfos = ilFieldInfos;
                }

                public override Unit Invoke(int i, IRStructFieldLayout layout)
                {
                    // Index i selects both the IR field type and, on the next line, the property,
                    // so the two arrays must line up position by position.
                    var irFieldType = IRStructTypeModule.GetFieldInfo(this.irStructType, i).FieldType;
                    // The value is read through the property's public getter. GetGetMethod returns
                    // null for a property without one, and the call then throws. The length of the
                    // argument array comes from the constant table.
                    var val = this.ilFieldInfos[i].GetGetMethod().Invoke(this.ilObject, new object[ConstantTable.GetInt32(38460)]);
                    // The field address is the struct base plus the layout offset; for example, a
                    // base of 0x1000 and an offset of 8 give 0x1008.
                    var fieldPtr = this.buffer + layout.Offset;
                    // The field goes back to the general marshaler with its IR field type, so the
                    // write for the field is chosen there rather than done in this class.
                    ToUnmanagedMarshaler.Create().Marshal<object>(this.ctx, irFieldType, val, fieldPtr);
                    // Null is F#'s unit value, which the Unit return type requires.
                    return null;
                }
            }

            /// <summary>
            /// A one-argument F# function that StructMarshaler passes to Option.map. It captures
            /// the context, object and buffer, so the struct type can arrive later as the content
            /// of the mapped option.
            /// </summary>
            [Serializable]
            internal class MarshalFields : FSharpFunc<IRStructType, Unit>
            {
                public ToUnmanagedMarshalContext ctx;
                public object ilObject;
                public IntPtr buffer;
                internal MarshalFields(ToUnmanagedMarshalContext ctx, object ilObject, IntPtr buffer) : base()
                {
                    this.ctx = ctx;
                    this.ilObject = ilObject;
                    this.buffer = buffer;
                }

                public override Unit Invoke(IRStructType irStructType)
                {
                    // Properties come from the object's runtime type, not from the IR, so any
                    // extra public property on that type shifts what index i refers to.
                    Type ilStructType = this.ilObject.GetType();
                    var fieldInfos = ilStructType.GetProperties(); // assume same order as in the IR
                    // Iterates the IR memory layout with indices. Every layout entry needs a
                    // property at the same index, otherwise ilFieldInfos[i] throws
                    // IndexOutOfRangeException. An empty layout writes nothing.
                    ArrayModule.IterateIndexed<IRStructFieldLayout>(new MarshalField(this.ctx, this.ilObject, this.buffer, irStructType, fieldInfos), IRStructTypeModule.GetMemoryLayout(irStructType));
                    return null;
                }
            }
            /// <summary>
            /// Handles struct values by delegating the field writes; unlike the scalar marshalers
            /// it can return None.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class StructMarshaler : ICustomToUnmanagedMarshaler
            {
                FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType type, object value, IntPtr buffer)
                {
                    // Option.map runs MarshalFields only when TryStructType yields a struct type.
                    // For any other IR type the result is None and the buffer is left untouched.
                    return OptionModule.Map<IRStructType, Unit>(new MarshalFields(context, value, buffer), IRTypeModule.TryStructType(type));
                }
            }

            #endregion

            /// <summary>
            /// Exposes the (Type, marshaler) pairs kept in OverridesValues, reading them from there
            /// on every access.
            /// </summary>
            public static FSharpList<Tuple<Type, ICustomToUnmanagedMarshaler>> marshalers
            {
                get
                {
                    return OverridesValues.marshalers;
                }
            }
        }

        #endregion

        #region --property-getter--

        /// <summary>
        /// Runtime custom property get builder overrides.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
        public static class CustomPropertyGetBuilders
        {
            #region --Array.Rank--

            /// <summary>
            /// Produces a constant Int32 IR value for an array's rank, worked out at build time
            /// from the IR type of the instance rather than read at run time.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class ArrayRankBuilder : ICustomPropertyGetBuilder
            {
                FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext moduleBuilder, FSharpOption<IRValue> instance, PropertyInfo prop, FSharpList<IRValue> args)
                {
                    // A null FSharpOption is None, so a call with no instance falls through to the
                    // final return of null.
                    if (instance != null)
                    {
                        var instance_valueOption = instance;
                        IRValue instance2 = instance_valueOption.Value;
                        // TailOrNull is null only on the empty list node, so this branch requires
                        // that no arguments were passed.
                        if (args.TailOrNull == null)
                        {
                            var t = TypeInference.typ(instance2);
                            if (IRTypeModule.TryStructType(t) != null)
                            {
                                // For a struct-typed instance, the rank is the element count of
                                // the array type of a field looked up by a name from the string
                                // table.
                                var rank = IRArrayTypeModule.GetLength(IRTypeModule.GetArrayType(IRStructTypeModule.GetFieldInfoByName(IRTypeModule.GetStructType(t), StringTable.Get(52588)).FieldType));
                                return FSharpOption<IRValue>.Some(ConstCreation.Int32(IRBuilder.Create(), moduleBuilder, rank));
                            }
                            else
                            {
                                if (IRTypeModule.TryPointerType(t) != null)
                                {
                                    // For a pointer type, the rank is one of two table constants,
                                    // chosen by whether the pointer type is generalized.
                                    var rank = IRPointerTypeModule.TryGeneralized(t) != null ? ConstantTable.GetInt32(38464) : ConstantTable.GetInt32(38468);
                                    return FSharpOption<IRValue>.Some(ConstCreation.Int32(IRBuilder.Create(), moduleBuilder, rank));
                                }
                                // Any IR type that is neither a struct nor a pointer yields None.
                                return null;
                            }
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Builds the 64-bit length read. Unlike the rank builder it does no type check and
            /// passes the instance straight to ManagedArrayBuilder.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class ArrayLongLengthBuilder : ICustomPropertyGetBuilder
            {
                FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext moduleBuilder, FSharpOption<IRValue> instance, PropertyInfo prop, FSharpList<IRValue> args)
                {
                    if (instance != null)
                    {
                        var instance_valueOption = instance;
                        IRValue instance2 = instance_valueOption.Value;
                        if (args.TailOrNull == null)
                        {
                            return FSharpOption<IRValue>.Some(ManagedArrayBuilder.GetLongLength(IRBuilder.Create(), moduleBuilder, instance2));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Uses the same guard as the long-length builder, a present instance and an empty
            /// argument list, and takes the emitted value from ManagedArrayBuilder.GetLength.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
            internal sealed class ArrayLengthBuilder : ICustomPropertyGetBuilder
            {
                FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext moduleBuilder, FSharpOption<IRValue> instance, PropertyInfo prop, FSharpList<IRValue> args)
                {
                    if (instance != null)
                    {
                        var instance_valueOption = instance;
                        IRValue instance2 = instance_valueOption.Value;
                        if (args.TailOrNull == null)
                        {
                            return FSharpOption<IRValue>.Some(ManagedArrayBuilder.GetLength(IRBuilder.Create(), moduleBuilder, instance2));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Pairs the rank property with its builder, both taken from OverridesValues.
            /// </summary>
            public static Tuple<PropertyInfo, ICustomPropertyGetBuilder> ArrayRank
            {
                get
                {
                    return OverridesValues.ArrayRank;
                }
            }

            /// <summary>
            /// The 64-bit lengthp.
            /// </summary>
            public static Tuple<PropertyInfo, ICustomPropertyGetBuilder> ArrayLongLength
            {
                get
                {
                    return OverridesValues.ArrayLongLength;
                }
            }

            /// <summary>
            /// The 32-bit length.
            /// </summary>
            public static Tuple<PropertyInfo, ICustomPropertyGetBuilder> ArrayLength
            {
                get
                {
                    return OverridesValues.ArrayLength;
                }
            }

            /// <summary>
            /// All custom property get builders.
            /// </summary>
            public static FSharpList<Tuple<PropertyInfo, ICustomPropertyGetBuilder>> builders
            {
                // The full list is read from OverridesValues on each access, like the single
                // entries above.
                get
                {
                    return OverridesValues.propertyGetBuilders;
                }
            }

            #endregion
        }

        #endregion

        #region --call-builder--

        /// <summary>
        /// Runtime custom call builder overrides.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Runs before the first read of any static member of this class, so
            /// OverridesValues.callBuildersInit is already set when any operator pair below is
            /// returned.
            /// </summary>
            static CustomCallBuilders()
            {
                OverridesValues.callBuildersInit = ConstantTable.GetInt32(46740);
            }

            #region --operators--

            /// <summary>
            /// A pair of a method and the call builder used for it, read from OverridesValues like
            /// the other entries.
            /// </summary>
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorDefaultOf
            {
                get
                {
                    return OverridesValues.OperatorDefaultOf;
                }
            }

            /// <summary>
            /// Anchor for `fst`.
            /// </summary>
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorFst
            {
                get
                {
                    return OverridesValues.OperatorFst;
                }
            }

            /// <summary>
            /// Anchor for `snd`.
            /// </summary>
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorSnd
            {
                get
                {
                    return OverridesValues.OperatorSnd;
                }
            }

            /// <summary>
            /// Anchor for unary (+).
            /// </summary>
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorUnaryPlus
            {
                get
                {
                    return OverridesValues.OperatorUnaryPlus;
                }
            }

            /// <summary>
            /// Anchor for unary (-).
            /// </summary>
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorUnaryNegation
            {
                get
                {
                    return OverridesValues.OperatorUnaryNegation;
                }
            }

            /// <summary>
            /// Anchor for !
            /// </summary>
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorLogicalNot
            {
                get
                {
                    return OverridesValues.OperatorLogicalNot;
                }
            }

            /// <summary>
            /// Anchor for ~~~
            /// </summary>
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorNot
            {
                get
                {
                    return OverridesValues.OperatorNot;
                }
            }

            #endregion
        }

        #endregion

    }

}
