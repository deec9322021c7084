/*
 * Gives the two-dimensional copy descriptor value equality and hashing, exposes each of its fields
 * as a get/set property, and declares the fields of the three-dimensional descriptor. Both 2D
 * equality paths compare the same sixteen fields in the same order and stop at the first mismatch.
 * The hash folds those same sixteen fields in reverse order, so two structs that compare equal
 * always get the same hash code. The parameterless hash and the object Equals route through F#
 * core helpers, the generic equality comparer and a generic type test. The properties read and
 * write the double-underscore backing fields directly and add no checks.
 */
using System;
using System.Collections;
using Alea.IL;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;

namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUDA_MEMCPY2D_st : IEquatable<CUDAInterop.CUDA_MEMCPY2D_st>, IStructuralEquatable, IComparable<CUDAInterop.CUDA_MEMCPY2D_st>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Folds the sixteen fields into one int, starting from Height and ending with
            /// srcXInBytes. The seed, every shift amount and every per-step additive are read from
            /// embedded data at fixed offsets, and those offsets advance by four per read. The
            /// result therefore depends on those stored values as well as on the fields. Each step
            /// computes num = step + (field + ((num &lt;&lt; a) + (num &gt;&gt; b))), so earlier
            /// fields are spread by the shifts of every later step.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                // The running hash starts from a seed read from embedded data rather than from
                // zero, and step holds the additive for the next fold.
                int num = Licensing.EmbeddedData.ReadInt32(136355);
                int step = Licensing.EmbeddedData.ReadInt32(136359);
                // Each IntPtr field goes through pointer. The (int)(long) cast keeps only the low
                // 32 bits in the default unchecked context, so a 64-bit value of 0x100000005
                // contributes 5. Values that differ only above bit 31 therefore add the same
                // amount.
                IntPtr pointer = this.__Height;
                // num is an int, so << drops bits pushed past bit 31 and >> is an arithmetic shift
                // that copies the sign bit. In the default unchecked context the additions wrap on
                // overflow instead of throwing.
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136363)) + (num >> Licensing.EmbeddedData.ReadInt32(136367))));
                step = Licensing.EmbeddedData.ReadInt32(136371);
                pointer = this.__WidthInBytes;
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136375)) + (num >> Licensing.EmbeddedData.ReadInt32(136379))));
                step = Licensing.EmbeddedData.ReadInt32(136383);
                pointer = this.__dstPitch;
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136387)) + (num >> Licensing.EmbeddedData.ReadInt32(136391))));
                step = Licensing.EmbeddedData.ReadInt32(136395);
                pointer = this.__dstArray;
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136399)) + (num >> Licensing.EmbeddedData.ReadInt32(136403))));
                step = Licensing.EmbeddedData.ReadInt32(136407);
                pointer = this.__dstDevice;
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136411)) + (num >> Licensing.EmbeddedData.ReadInt32(136415))));
                step = Licensing.EmbeddedData.ReadInt32(136419);
                pointer = this.__dstHost;
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136423)) + (num >> Licensing.EmbeddedData.ReadInt32(136427))));
                // The destination memory type enum is cast straight to int without going through
                // pointer, and its additive is read inline instead of through step. The mixing
                // pattern is otherwise identical to the IntPtr steps.
                num = Licensing.EmbeddedData.ReadInt32(136431) + (((int)this.__dstMemoryType) + ((num << Licensing.EmbeddedData.ReadInt32(136435)) + (num >> Licensing.EmbeddedData.ReadInt32(136439))));
                step = Licensing.EmbeddedData.ReadInt32(136443);
                pointer = this.__dstY;
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136447)) + (num >> Licensing.EmbeddedData.ReadInt32(136451))));
                step = Licensing.EmbeddedData.ReadInt32(136455);
                pointer = this.__dstXInBytes;
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136459)) + (num >> Licensing.EmbeddedData.ReadInt32(136463))));
                step = Licensing.EmbeddedData.ReadInt32(136467);
                pointer = this.__srcPitch;
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136471)) + (num >> Licensing.EmbeddedData.ReadInt32(136475))));
                step = Licensing.EmbeddedData.ReadInt32(136479);
                pointer = this.__srcArray;
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136483)) + (num >> Licensing.EmbeddedData.ReadInt32(136487))));
                step = Licensing.EmbeddedData.ReadInt32(136491);
                pointer = this.__srcDevice;
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136495)) + (num >> Licensing.EmbeddedData.ReadInt32(136499))));
                step = Licensing.EmbeddedData.ReadInt32(136503);
                pointer = this.__srcHost;
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136507)) + (num >> Licensing.EmbeddedData.ReadInt32(136511))));
                // The source memory type gets the same inline treatment, and its two shift amounts
                // come from their own offsets like every other step.
                num = Licensing.EmbeddedData.ReadInt32(136515) + (((int)this.__srcMemoryType) + ((num << Licensing.EmbeddedData.ReadInt32(136519)) + (num >> Licensing.EmbeddedData.ReadInt32(136523))));
                step = Licensing.EmbeddedData.ReadInt32(136527);
                pointer = this.__srcY;
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136531)) + (num >> Licensing.EmbeddedData.ReadInt32(136535))));
                step = Licensing.EmbeddedData.ReadInt32(136539);
                pointer = this.__srcXInBytes;
                num = step + ((int)(long)pointer + ((num << Licensing.EmbeddedData.ReadInt32(136543)) + (num >> Licensing.EmbeddedData.ReadInt32(136547))));
                // The final num is returned without further mixing, so srcXInBytes, which is
                // folded last, moves the result one for one. With every other field fixed, raising
                // its low bits by 1 raises the hash by 1, wrapping at 2^32.
                return num;
            }

            /// <summary>
            /// Passes F#'s generic equality comparer, so the object-level hash and the structural
            /// overload return the same value.
            /// </summary>
            public override int GetHashCode()
            {
                // The comparer is only handed on, so the value returned depends on the fields and
                // the embedded data alone.
                IEqualityComparer genericEqualityComparer = LanguagePrimitives.GenericEqualityComparer;
                return this.GetHashCode(genericEqualityComparer);
            }

            /// <summary>
            /// Structural equality for IStructuralEquatable callers. It repeats the typed Equals
            /// field chain inline instead of calling it. Any change to the field list must
            /// therefore be made here, in the typed Equals and in GetHashCode to keep equal structs
            /// hashing alike.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                bool result;
                // The generic type test rejects any object that is not this struct type, so the
                // unboxing cast below only runs on a boxed descriptor.
                if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<CUDAInterop.CUDA_MEMCPY2D_st>(obj))
                {
                    result = false;
                }
                else
                {
                    // Unboxing into a local copies the boxed struct, so other is a snapshot and
                    // the comparison leaves obj untouched.
                    CUDAInterop.CUDA_MEMCPY2D_st other = (CUDAInterop.CUDA_MEMCPY2D_st)obj;
                    bool isEqual;
                    // Fields are compared source side first, then destination, then extent, in
                    // declaration order. The first mismatch falls to an else that sets isEqual
                    // false, so later fields are never read.
                    if (this.__srcXInBytes == other.__srcXInBytes)
                    {
                        if (this.__srcY == other.__srcY)
                        {
                            if (this.__srcMemoryType == other.__srcMemoryType)
                            {
                                if (this.__srcHost == other.__srcHost)
                                {
                                    if (this.__srcDevice == other.__srcDevice)
                                    {
                                        if (this.__srcArray == other.__srcArray)
                                        {
                                            if (this.__srcPitch == other.__srcPitch)
                                            {
                                                if (this.__dstXInBytes == other.__dstXInBytes)
                                                {
                                                    if (this.__dstY == other.__dstY)
                                                    {
                                                        if (this.__dstMemoryType == other.__dstMemoryType)
                                                        {
                                                            if (this.__dstHost == other.__dstHost)
                                                            {
                                                                if (this.__dstDevice == other.__dstDevice)
                                                                {
                                                                    if (this.__dstArray == other.__dstArray)
                                                                    {
                                                                        if (this.__dstPitch == other.__dstPitch)
                                                                        {
                                                                            // Width and height close the chain, and &&
                                                                            // short-circuits, so Height is compared only when
                                                                            // the widths match.
                                                                            isEqual = (this.__WidthInBytes == other.__WidthInBytes) && (this.__Height == other.__Height);
                                                                        }
                                                                        else
                                                                        {
                                                                            isEqual = false;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        isEqual = false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    isEqual = false;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                isEqual = false;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            isEqual = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        isEqual = false;
                                                    }
                                                }
                                                else
                                                {
                                                    isEqual = false;
                                                }
                                            }
                                            else
                                            {
                                                isEqual = false;
                                            }
                                        }
                                        else
                                        {
                                            isEqual = false;
                                        }
                                    }
                                    else
                                    {
                                        isEqual = false;
                                    }
                                }
                                else
                                {
                                    isEqual = false;
                                }
                            }
                            else
                            {
                                isEqual = false;
                            }
                        }
                        else
                        {
                            isEqual = false;
                        }
                    }
                    else
                    {
                        isEqual = false;
                    }
                    // isEqual is true only when control passed every nested check, so any single
                    // differing field makes the result false.
                    result = isEqual;
                }
                return result;
            }

            /// <summary>
            /// Each property maps one to one onto its backing field with no validation. Because the
            /// type is a struct, setting a property on a local copy leaves the value it was copied
            /// from unchanged.
            /// </summary>
            public IntPtr srcXInBytes
            {
                get
                {
                    return this.__srcXInBytes;
                }
                set
                {
                    this.__srcXInBytes = value;
                }
            }

            public IntPtr srcY
            {
                get
                {
                    return this.__srcY;
                }
                set
                {
                    this.__srcY = value;
                }
            }

            /// <summary>
            /// Unlike the IntPtr members, the source memory type is an enum. Equality compares it
            /// by underlying value, and the hash casts it to int.
            /// </summary>
            public CUDAInterop.CUmemorytype_enum srcMemoryType
            {
                get
                {
                    return this.__srcMemoryType;
                }
                set
                {
                    this.__srcMemoryType = value;
                }
            }

            public IntPtr srcHost
            {
                get
                {
                    return this.__srcHost;
                }
                set
                {
                    this.__srcHost = value;
                }
            }

            public IntPtr srcDevice
            {
                get
                {
                    return this.__srcDevice;
                }
                set
                {
                    this.__srcDevice = value;
                }
            }

            public IntPtr srcArray
            {
                get
                {
                    return this.__srcArray;
                }
                set
                {
                    this.__srcArray = value;
                }
            }

            public IntPtr srcPitch
            {
                get
                {
                    return this.__srcPitch;
                }
                set
                {
                    this.__srcPitch = value;
                }
            }

            public IntPtr dstXInBytes
            {
                get
                {
                    return this.__dstXInBytes;
                }
                set
                {
                    this.__dstXInBytes = value;
                }
            }

            public IntPtr dstY
            {
                get
                {
                    return this.__dstY;
                }
                set
                {
                    this.__dstY = value;
                }
            }

            /// <summary>
            /// The destination memory type mirrors the source one, and both feed equality and the
            /// hash the same way.
            /// </summary>
            public CUDAInterop.CUmemorytype_enum dstMemoryType
            {
                get
                {
                    return this.__dstMemoryType;
                }
                set
                {
                    this.__dstMemoryType = value;
                }
            }

            public IntPtr dstHost
            {
                get
                {
                    return this.__dstHost;
                }
                set
                {
                    this.__dstHost = value;
                }
            }

            public IntPtr dstDevice
            {
                get
                {
                    return this.__dstDevice;
                }
                set
                {
                    this.__dstDevice = value;
                }
            }

            public IntPtr dstArray
            {
                get
                {
                    return this.__dstArray;
                }
                set
                {
                    this.__dstArray = value;
                }
            }

            public IntPtr dstPitch
            {
                get
                {
                    return this.__dstPitch;
                }
                set
                {
                    this.__dstPitch = value;
                }
            }

            /// <summary>
            /// WidthInBytes and Height are IntPtr like the offsets and pitches, so they take the
            /// platform's native width. The hash still uses only their low 32 bits.
            /// </summary>
            public IntPtr WidthInBytes
            {
                get
                {
                    return this.__WidthInBytes;
                }
                set
                {
                    this.__WidthInBytes = value;
                }
            }

            public IntPtr Height
            {
                get
                {
                    return this.__Height;
                }
                set
                {
                    this.__Height = value;
                }
            }

            /// <summary>
            /// Typed equality, used by IEquatable callers and by the object overload below. It
            /// compares raw field values, so two descriptors pointing at different buffers with
            /// identical contents are unequal.
            /// </summary>
            public bool Equals(CUDAInterop.CUDA_MEMCPY2D_st obj)
            {
                bool isEqual;
                // Checks run in the same order as the structural overload. For example, two
                // descriptors that differ only in dstPitch pass thirteen checks and fail at the
                // fourteenth, never reaching WidthInBytes or Height.
                if (this.__srcXInBytes == obj.__srcXInBytes)
                {
                    if (this.__srcY == obj.__srcY)
                    {
                        if (this.__srcMemoryType == obj.__srcMemoryType)
                        {
                            if (this.__srcHost == obj.__srcHost)
                            {
                                if (this.__srcDevice == obj.__srcDevice)
                                {
                                    if (this.__srcArray == obj.__srcArray)
                                    {
                                        if (this.__srcPitch == obj.__srcPitch)
                                        {
                                            if (this.__dstXInBytes == obj.__dstXInBytes)
                                            {
                                                if (this.__dstY == obj.__dstY)
                                                {
                                                    if (this.__dstMemoryType == obj.__dstMemoryType)
                                                    {
                                                        if (this.__dstHost == obj.__dstHost)
                                                        {
                                                            if (this.__dstDevice == obj.__dstDevice)
                                                            {
                                                                if (this.__dstArray == obj.__dstArray)
                                                                {
                                                                    if (this.__dstPitch == obj.__dstPitch)
                                                                    {
                                                                        // This is the last link of the chain and uses the
                                                                        // same short-circuit as the structural overload, so
                                                                        // Height is read only after the widths match.
                                                                        isEqual = (this.__WidthInBytes == obj.__WidthInBytes) && (this.__Height == obj.__Height);
                                                                    }
                                                                    else
                                                                    {
                                                                        isEqual = false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    isEqual = false;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                isEqual = false;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            isEqual = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        isEqual = false;
                                                    }
                                                }
                                                else
                                                {
                                                    isEqual = false;
                                                }
                                            }
                                            else
                                            {
                                                isEqual = false;
                                            }
                                        }
                                        else
                                        {
                                            isEqual = false;
                                        }
                                    }
                                    else
                                    {
                                        isEqual = false;
                                    }
                                }
                                else
                                {
                                    isEqual = false;
                                }
                            }
                            else
                            {
                                isEqual = false;
                            }
                        }
                        else
                        {
                            isEqual = false;
                        }
                    }
                    else
                    {
                        isEqual = false;
                    }
                }
                else
                {
                    isEqual = false;
                }
                return isEqual;
            }

            /// <summary>
            /// Object-level equality: a failed type test gives false, otherwise the value is
            /// unboxed and handed to the typed overload. This path shares the typed overload's
            /// field chain instead of keeping its own.
            /// </summary>
            public override bool Equals(object obj)
            {
                bool result;
                // The type test comes first because an unboxing cast to this struct type would
                // throw on any object of another type.
                if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<CUDAInterop.CUDA_MEMCPY2D_st>(obj))
                {
                    result = false;
                }
                else
                {
                    // The cast unboxes a copy, which the typed overload then compares field by
                    // field.
                    result = this.Equals((CUDAInterop.CUDA_MEMCPY2D_st)obj);
                }
                return result;
            }
        }

        [Serializable, Struct, CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial struct CUDA_MEMCPY3D_st : IEquatable<CUDAInterop.CUDA_MEMCPY3D_st>, IStructuralEquatable, IComparable<CUDAInterop.CUDA_MEMCPY3D_st>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The field order follows the CUDA driver API's three-dimensional copy descriptor:
            /// source position and level, source memory, destination equivalents, then the extent.
            /// Since a struct's fields are laid out in declaration order by default, reordering
            /// them would move every later field.
            /// </summary>
            public IntPtr __srcXInBytes;
            public IntPtr __srcY;
            /// <summary>
            /// srcZ adds the depth coordinate that the 2D descriptor lacks. srcLOD follows it,
            /// ahead of the memory type.
            /// </summary>
            public IntPtr __srcZ;
            public IntPtr __srcLOD;
            /// <summary>
            /// As in the 2D struct, the memory type sits before the host, device and array fields.
            /// In the CUDA driver API it tells which of those three describes the source.
            /// </summary>
            public CUDAInterop.CUmemorytype_enum __srcMemoryType;
            public IntPtr __srcHost;
            public IntPtr __srcDevice;
            public IntPtr __srcArray;
            /// <summary>
            /// __reserved0 takes a slot between srcArray and srcPitch. Keeping it preserves the
            /// position of every field that follows.
            /// </summary>
            public IntPtr __reserved0;
            public IntPtr __srcPitch;
            /// <summary>
            /// srcHeight follows srcPitch, so the source is described by both a row pitch and a
            /// height. Both are IntPtr and take the native width.
            /// </summary>
            public IntPtr __srcHeight;
            public IntPtr __dstXInBytes;
            public IntPtr __dstY;
            /// <summary>
            /// The destination block repeats the source block field for field, with Z and LOD in
            /// the same relative positions.
            /// </summary>
            public IntPtr __dstZ;
            public IntPtr __dstLOD;
            public CUDAInterop.CUmemorytype_enum __dstMemoryType;
            public IntPtr __dstHost;
            public IntPtr __dstDevice;
            public IntPtr __dstArray;
            /// <summary>
            /// __reserved1 mirrors __reserved0 on the destination side and keeps dstPitch and the
            /// later fields in place.
            /// </summary>
            public IntPtr __reserved1;
            public IntPtr __dstPitch;
            public IntPtr __dstHeight;
            /// <summary>
            /// The extent closes the struct. Depth is the only extent field absent from the 2D
            /// descriptor, and all three take the native width.
            /// </summary>
            public IntPtr __WidthInBytes;
            public IntPtr __Height;
            public IntPtr __Depth;
        }
    }
}
