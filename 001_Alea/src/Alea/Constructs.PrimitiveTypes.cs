/*
 * Defines the primitive types of the intermediate type model: integers of a chosen width and
 * signedness, single and double floats, a bool, void and fixed-length arrays, plus equality for
 * the reference type hint. Each type's constructor takes an IRContext, fills its readonly fields,
 * maps the context's optional LLVM handle through a getter object, and sets an init level to 1 as
 * its very last step. Each member of the integer, float, bool and void types reads that level
 * first and fails through F#'s FailInit while it is still below 1, so no override returns a field
 * that is not yet written. Debug types go through DIBuilderCreateBasicType, with byte sizes and
 * alignments converted to bits.
 */
using System;

namespace Alea
{
    public static partial class Constructs
    {
        [Serializable]
        public partial class IRIntegerType : IRType
        {
            internal readonly bool signed;
            internal readonly IRContext irContext;
            internal readonly int bits;
            /// <summary>
            /// None when the context has no LLVM handle; otherwise holds the handle that the
            /// integer getter derives for this width, computed once in the constructor.
            /// </summary>
            internal readonly Microsoft.FSharp.Core.FSharpOption<IntPtr> tryLLVM;
            /// <summary>
            /// Always Some for integers; the size, natural alignment and alignment are all the byte
            /// width, so no integer here carries padding.
            /// </summary>
            internal readonly Microsoft.FSharp.Core.FSharpOption<IRTypeSizeInfo> trySizeInfo;
            /// <summary>
            /// Holds this object itself, so code that has only an IRType can reach the integer
            /// members through TryInteger without casting.
            /// </summary>
            internal readonly Microsoft.FSharp.Core.FSharpOption<IRIntegerType> tryInteger;
            /// <summary>
            /// Stays 0 until the constructor's last line writes 1; members read it with
            /// Volatile.Read so a caller that sees 1 also sees every field written before it.
            /// </summary>
            internal int integerInitLevel;

            public IRIntegerType(IRContext irContext, int bits, bool signed)
            {
                // The context goes both to the base class's irContext and to this class's own
                // field, so code reading either one gets the same value.
                base.irContext = irContext;
                this.irContext = irContext;
                this.bits = bits;
                this.signed = signed;
                // OptionModule.Map runs the getter only when the context holds an LLVM handle;
                // with no handle the result stays None and no LLVM call is made.
                this.tryLLVM = Microsoft.FSharp.Core.OptionModule.Map<IntPtr, IntPtr>(new IntegerTypeHandleGetter(this), irContext.TryLLVM);
                // Integer division turns bits into bytes: 32 bits gives 4 for size and both
                // alignments, 64 gives 8, and any width below 8, such as 1, gives 0.
                this.trySizeInfo = Microsoft.FSharp.Core.FSharpOption<IRTypeSizeInfo>.Some(new IRTypeSizeInfo(bits / 8, bits / 8, bits / 8));
                this.tryInteger = Microsoft.FSharp.Core.FSharpOption<IRIntegerType>.Some(this);
                // Written last so the guard in every member passes only after all the fields above
                // hold their values.
                this.integerInitLevel = 1;
            }

            public int Bits
            {
                get
                {
                    // A level below 1 means the call arrived during construction, before the
                    // fields were set; FailInit throws rather than returning a default.
                    if (System.Threading.Volatile.Read(ref this.integerInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.bits;
                }
            }

            public bool Signed
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.integerInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.signed;
                }
            }

            public bool Unsigned
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.integerInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    // Always the opposite of Signed; the width plays no part.
                    return (this.signed ? 1 : 0) == 0;
                }
            }

            public IRIntegerType ToUnsigned()
            {
                if (System.Threading.Volatile.Read(ref this.integerInitLevel) < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Builds a new object on every call with the same context and width, so the result
                // is never the same reference as this, even when this is already unsigned.
                return new IRIntegerType(this.irContext, this.bits, false);
            }

            public IRIntegerType ToSigned()
            {
                if (System.Threading.Volatile.Read(ref this.integerInitLevel) < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Same as ToUnsigned with the sign flipped: a new instance each call, the width
                // and context copied unchanged.
                return new IRIntegerType(this.irContext, this.bits, true);
            }

            public override bool IsValType
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.integerInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    // Integers are always value types, whatever their width.
                    return true;
                }
            }

            public override Microsoft.FSharp.Core.FSharpOption<IntPtr> TryLLVM
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.integerInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.tryLLVM;
                }
            }

            public override Microsoft.FSharp.Core.FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.integerInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.trySizeInfo;
                }
            }

            public override Microsoft.FSharp.Core.FSharpOption<IRIntegerType> TryInteger
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.integerInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.tryInteger;
                }
            }

            public override string ToString()
            {
                if (System.Threading.Volatile.Read(ref this.integerInitLevel) < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Prints only the width, so a 32-bit type shows as I32 whether it is signed or
                // not.
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>(new Constructs.IdentityString7(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>("I%d")).Invoke(this.bits);
            }

            public override IntPtr CreateDIType(DIBuilder diBuilder, DITypeBuildHelper _arg3)
            {
                // Keeps a reference used at the end for the Size and Alignment that the base type
                // derives.
                IRIntegerType irIntegerType = this;
                if (System.Threading.Volatile.Read(ref this.integerInitLevel) < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                int bitCount = this.bits;
                bool isSigned = this.signed;
                Tuple<string, uint> tuple1;
                // The width is compared in turn with four widths read from the embedded data; the
                // first match picks a name and an encoding, with separate choices for signed and
                // unsigned.
                if (bitCount == Licensing.EmbeddedData.ReadInt32(118859))
                {
                    if (isSigned)
                    {
                        tuple1 = new Tuple<string, uint>(Licensing.StringPool.ReadString(78297), (uint)Licensing.EmbeddedData.ReadInt32(118899));
                    }
                    else
                    {
                        tuple1 = new Tuple<string, uint>(Licensing.StringPool.ReadString(78306), (uint)Licensing.EmbeddedData.ReadInt32(118903));
                    }
                }
                else if (bitCount == Licensing.EmbeddedData.ReadInt32(118863))
                {
                    if (isSigned)
                    {
                        tuple1 = new Tuple<string, uint>(Licensing.StringPool.ReadString(78257), (uint)Licensing.EmbeddedData.ReadInt32(118891));
                    }
                    else
                    {
                        tuple1 = new Tuple<string, uint>(Licensing.StringPool.ReadString(78268), (uint)Licensing.EmbeddedData.ReadInt32(118895));
                    }
                }
                else if (bitCount == Licensing.EmbeddedData.ReadInt32(118867))
                {
                    if (isSigned)
                    {
                        tuple1 = new Tuple<string, uint>(Licensing.StringPool.ReadString(78225), (uint)Licensing.EmbeddedData.ReadInt32(118883));
                    }
                    else
                    {
                        tuple1 = new Tuple<string, uint>(Licensing.StringPool.ReadString(78232), (uint)Licensing.EmbeddedData.ReadInt32(118887));
                    }
                }
                else if (bitCount == Licensing.EmbeddedData.ReadInt32(118871))
                {
                    if (isSigned)
                    {
                        tuple1 = new Tuple<string, uint>(Licensing.StringPool.ReadString(78169), (uint)Licensing.EmbeddedData.ReadInt32(118875));
                    }
                    else
                    {
                        tuple1 = new Tuple<string, uint>(Licensing.StringPool.ReadString(78188), (uint)Licensing.EmbeddedData.ReadInt32(118879));
                    }
                }
                else
                {
                    // A width matching none of the four gets its name and encoding from the
                    // formatter, applied to this type through a format string taken from the pool.
                    tuple1 = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Tuple<string, uint>, Microsoft.FSharp.Core.FSharpFunc<IRIntegerType, Tuple<string, uint>>>(new Constructs.IntegerDebugTypeFormatter(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<IRIntegerType, Tuple<string, uint>>, Microsoft.FSharp.Core.Unit, string, Tuple<string, uint>, IRIntegerType>(Licensing.StringPool.ReadString(78100))).Invoke(this);
                }
                string str = tuple1.Item1;
                uint tag = tuple1.Item2;
                // Size and Alignment are in bytes and multiplied by 8 for the bit counts passed
                // on: a 16-bit integer has size 2 and alignment 2, giving 16 and 16 bits.
                return LLVMInterop.DIBuilderCreateBasicType.Value.Invoke(diBuilder.LLVM, str, (ulong)(irIntegerType.Size * 8), (ulong)(irIntegerType.Alignment * 8), tag);
            }

            /// <summary>
            /// Each factory returns the base IRType; callers that need Bits or Signed reach them
            /// through TryInteger.
            /// </summary>
            public static IRType CreateS8(IRContext irContext)
            {
                return new IRIntegerType(irContext, 8, true);
            }

            public static IRType CreateU8(IRContext irContext)
            {
                return new IRIntegerType(irContext, 8, false);
            }

            public static IRType CreateS16(IRContext irContext)
            {
                return new IRIntegerType(irContext, 16, true);
            }

            public static IRType CreateU16(IRContext irContext)
            {
                return new IRIntegerType(irContext, 16, false);
            }

            public static IRType CreateS32(IRContext irContext)
            {
                return new IRIntegerType(irContext, 32, true);
            }

            public static IRType CreateU32(IRContext irContext)
            {
                return new IRIntegerType(irContext, 32, false);
            }

            public static IRType CreateS64(IRContext irContext)
            {
                return new IRIntegerType(irContext, 64, true);
            }

            public static IRType CreateU64(IRContext irContext)
            {
                return new IRIntegerType(irContext, 64, false);
            }

            /// <summary>
            /// Accepts any width and sign; the sizes then follow the bits / 8 rule in the
            /// constructor.
            /// </summary>
            public static IRType Create(IRContext irContext, int bits, bool signed)
            {
                return new IRIntegerType(irContext, bits, signed);
            }
        }

        [Serializable]
        public partial class IRFloatingPointType : IRType
        {
            /// <summary>
            /// Decides both the byte size and the debug name; Single is the only kind that differs
            /// from the rest.
            /// </summary>
            internal readonly FloatingPointKind kind;
            internal readonly Microsoft.FSharp.Core.FSharpOption<IntPtr> tryLLVM;

            internal readonly Microsoft.FSharp.Core.FSharpOption<IRTypeSizeInfo> trySizeInfo;
            internal readonly Microsoft.FSharp.Core.FSharpOption<IRFloatingPointType> tryFloatingPoint;
            /// <summary>
            /// Plays the same role for floats as integerInitLevel does for integers: 0 until the
            /// constructor's last step.
            /// </summary>
            internal int floatInitLevel;

            public IRFloatingPointType(IRContext irContext, FloatingPointKind kind)
            {
                this.irContext = irContext;
                this.kind = kind;
                // None when the context has no LLVM handle, otherwise the handle the float getter
                // builds for this kind.
                this.tryLLVM = Microsoft.FSharp.Core.OptionModule.Map<IntPtr, IntPtr>(new FloatingPointHandleGetter(this), irContext.TryLLVM);
                // Single takes 4 bytes and every other kind 8, the same split that CreateDIType
                // uses for its names.
                var size = kind.IsSingle ? 4 : 8;
                this.trySizeInfo = Microsoft.FSharp.Core.FSharpOption<IRTypeSizeInfo>.Some(new IRTypeSizeInfo(size, size, size));
                // Lets code holding an IRType reach the float members through TryFloatingPoint.
                this.tryFloatingPoint = Microsoft.FSharp.Core.FSharpOption<IRFloatingPointType>.Some(this);
                this.floatInitLevel = 1;
            }

            public FloatingPointKind Kind
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.floatInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.kind;
                }
            }

            public override bool IsValType
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.floatInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    // Floats are always value types.
                    return true;
                }
            }

            public override Microsoft.FSharp.Core.FSharpOption<IntPtr> TryLLVM
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.floatInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.tryLLVM;
                }
            }

            public override Microsoft.FSharp.Core.FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.floatInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.trySizeInfo;
                }
            }

            public override Microsoft.FSharp.Core.FSharpOption<IRFloatingPointType> TryFloatingPoint
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.floatInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.tryFloatingPoint;
                }
            }

            public override string ToString()
            {
                if (System.Threading.Volatile.Read(ref this.floatInitLevel) < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Prints the kind with %A inside Floating(...), so the output follows F#'s
                // structured formatting of the kind value.
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<FloatingPointKind, string>>(new Constructs.FloatingPointNameFormatter(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<FloatingPointKind, string>, Microsoft.FSharp.Core.Unit, string, string, FloatingPointKind>("Floating(%A)")).Invoke(this.kind);
            }

            public override IntPtr CreateDIType(DIBuilder diBuilder, DITypeBuildHelper _arg4)
            {
                // Kept for the Size and Alignment read when the debug type is created.
                IRFloatingPointType floatingPointType = this;
                if (System.Threading.Volatile.Read(ref this.floatInitLevel) < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                string str;
                uint tag;
                // Tag 0 of the kind is Single, named float, and every other tag double. Both use
                // encoding 4, the DWARF float encoding, so only the name and the size tell them
                // apart in the debugger.
                if (this.kind.Tag == FloatingPointKind.Tags.Single)
                {
                    str = "float";
                    tag = 4U;
                }
                else
                {
                    str = "double";
                    tag = 4U;
                }
                // The pair is built and then taken apart, so the name and encoding passed on are
                // the ones chosen just above.
                Tuple<string, uint> tuple = new Tuple<string, uint>(str, tag);
                string name = tuple.Item1;
                uint encoding = tuple.Item2;
                // A Single has size 4, giving 32 bits of size and alignment; a Double has size 8,
                // giving 64.
                return LLVMInterop.DIBuilderCreateBasicType.Value.Invoke(diBuilder.LLVM, name, (ulong)(floatingPointType.Size * 8), (ulong)(floatingPointType.Alignment * 8), encoding);
            }

            /// <summary>
            /// Both factories return the base IRType; the kind passed fixes the size at
            /// construction.
            /// </summary>
            public static IRType CreateDouble(IRContext irContext)
            {
                return new IRFloatingPointType(irContext, FloatingPointKind.Double);
            }

            public static IRType CreateSingle(IRContext irContext)
            {
                return new IRFloatingPointType(irContext, FloatingPointKind.Single);
            }
        }

        [Serializable]
        public partial class IRBoolType : IRType
        {
            /// <summary>
            /// The value form of the bool, used in computations; None when the context has no LLVM
            /// handle.
            /// </summary>
            internal readonly Microsoft.FSharp.Core.FSharpOption<IntPtr> tryLLVM;
            /// <summary>
            /// The memory form of the bool, used when storing; it comes from a different getter
            /// than the value form.
            /// </summary>
            internal readonly Microsoft.FSharp.Core.FSharpOption<IntPtr> tryStorageLLVM;

            internal readonly Microsoft.FSharp.Core.FSharpOption<IRTypeSizeInfo> trySizeInfo;
            internal readonly Microsoft.FSharp.Core.FSharpOption<IRBoolType> tryBool;
            internal int boolInitLevel;

            /// <summary>
            /// A bool is an i1 as a value and is stored as a byte, so it takes one byte in memory.
            /// </summary>
            public IRBoolType(IRContext irContext)
            {
                this.irContext = irContext;
                // The two handles are looked up separately, so a bool converts between them
                // through LLVMToStorageValue and LLVMOfStorageValue.
                this.tryLLVM = Microsoft.FSharp.Core.OptionModule.Map<IntPtr, IntPtr>(new ContextValueGetter3(), irContext.TryLLVM);
                this.tryStorageLLVM = Microsoft.FSharp.Core.OptionModule.Map<IntPtr, IntPtr>(new ContextValueGetter4(), irContext.TryLLVM);
                // One byte for size and both alignments, whichever LLVM form the context uses.
                this.trySizeInfo = Microsoft.FSharp.Core.FSharpOption<IRTypeSizeInfo>.Some(new IRTypeSizeInfo(1, 1, 1));
                this.tryBool = Microsoft.FSharp.Core.FSharpOption<IRBoolType>.Some(this);
                this.boolInitLevel = 1;
            }

            public override bool IsValType
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.boolInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return true;
                }
            }

            public override Microsoft.FSharp.Core.FSharpOption<IntPtr> TryLLVM
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.boolInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.tryLLVM;
                }
            }

            public override Microsoft.FSharp.Core.FSharpOption<IntPtr> TryStorageLLVM
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.boolInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.tryStorageLLVM;
                }
            }

            public override Microsoft.FSharp.Core.FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.boolInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.trySizeInfo;
                }
            }

            public override Microsoft.FSharp.Core.FSharpOption<IRBoolType> TryBool
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.boolInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.tryBool;
                }
            }

            public override IntPtr LLVMToStorageValue(IRBuilder irBuilder, IntPtr llvmValue)
            {
                if (System.Threading.Volatile.Read(ref this.boolInitLevel) < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                IntPtr llvm = irBuilder.LLVM;
                IntPtr tryStorageLlvm = this.tryStorageLLVM.Value;
                // Zero extension turns true into 1 in the storage type rather than all ones;
                // reading Value needs a context with an LLVM handle, as the option is otherwise
                // empty.
                return LLVMInterop.BuildZExt.Value.Invoke(llvm, llvmValue, tryStorageLlvm, "");
            }

            public override IntPtr LLVMOfStorageValue(IRBuilder irBuilder, IntPtr llvmValue)
            {
                if (System.Threading.Volatile.Read(ref this.boolInitLevel) < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                IntPtr llvm = irBuilder.LLVM;
                IntPtr tryLlvm = this.tryLLVM.Value;
                // Truncation keeps only the lowest bit of the stored value, so a stored 1 or 3
                // reads back as true and a stored 2 as false.
                return LLVMInterop.BuildTrunc.Value.Invoke(llvm, llvmValue, tryLlvm, "");
            }

            public override string ToString()
            {
                if (System.Threading.Volatile.Read(ref this.boolInitLevel) < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // A fixed name; every bool type prints the same.
                return "Bool";
            }

            public override IntPtr CreateDIType(DIBuilder diBuilder, DITypeBuildHelper _arg2)
            {
                IRBoolType irBoolType = this;
                if (System.Threading.Volatile.Read(ref this.boolInitLevel) < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Encoding 2 is the DWARF boolean encoding; size and alignment of 1 byte give 8
                // bits each.
                return LLVMInterop.DIBuilderCreateBasicType.Value.Invoke(diBuilder.LLVM, "Bool", (ulong)(irBoolType.Size * 8), (ulong)(irBoolType.Alignment * 8), 2U);
            }

            public static IRType Create(IRContext irContext)
            {
                return new IRBoolType(irContext);
            }
        }

        public sealed partial class IRRefTypeHint : IEquatable<IRRefTypeHint>, global::System.Collections.IStructuralEquatable
        {
            public static IRRefTypeHint Default
            {
                get
                {
                    // Each read builds a new hint, so two reads are equal only through Equals,
                    // never as the same reference.
                    return new IRRefTypeHint(new TypeQualifier(true, true), AddressSpace.Generic);
                }
            }

            public bool Equals(IRRefTypeHint obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        // The qualifiers are compared with F# structural equality first; the
                        // address spaces are compared only if they match, and both must agree for
                        // a true result.
                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<TypeQualifier>(this.qualifier2, obj.qualifier2))
                        {
                            return this.addressSpace2.Equals(obj.addressSpace2);
                        }
                        return false;
                    }
                    return false;
                }
                return (obj != null ? 1 : 0) == 0;
            }

            public sealed override bool Equals(object obj)
            {
                // A null argument or one of any other type fails the cast and gives false without
                // comparing fields.
                IRRefTypeHint irRefTypeHint = obj as IRRefTypeHint;
                if (irRefTypeHint != null)
                {
                    return this.Equals(irRefTypeHint);
                }
                return false;
            }
        }

        [Serializable]
        public partial class IRVoidType : IRType
        {
            internal readonly Microsoft.FSharp.Core.FSharpOption<IntPtr> tryLLVM;
            /// <summary>
            /// Lets code holding an IRType reach the void type through TryVoid; no size info is set
            /// for void.
            /// </summary>
            internal readonly Microsoft.FSharp.Core.FSharpOption<IRVoidType> tryVoid;
            internal int voidInitLevel;

            public IRVoidType(IRContext irContext)
            {
                this.irContext = irContext;
                // None when the context has no LLVM handle, otherwise the handle from the void
                // getter.
                this.tryLLVM = Microsoft.FSharp.Core.OptionModule.Map<IntPtr, IntPtr>(new ContextValueGetter2(), irContext.TryLLVM);
                this.tryVoid = Microsoft.FSharp.Core.FSharpOption<IRVoidType>.Some(this);
                this.voidInitLevel = 1;
            }

            public override Microsoft.FSharp.Core.FSharpOption<IntPtr> TryLLVM
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.voidInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.tryLLVM;
                }
            }

            public override Microsoft.FSharp.Core.FSharpOption<IRVoidType> TryVoid
            {
                get
                {
                    if (System.Threading.Volatile.Read(ref this.voidInitLevel) < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.tryVoid;
                }
            }

            public override string ToString()
            {
                if (System.Threading.Volatile.Read(ref this.voidInitLevel) < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // A fixed name; every void type prints the same.
                return "Void";
            }

            public override IntPtr CreateDIType(DIBuilder diBuilder, DITypeBuildHelper _arg1)
            {
                if (System.Threading.Volatile.Read(ref this.voidInitLevel) < 1)
                {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Returns a zero handle rather than building a debug type, so callers get no debug
                // entry for void.
                return (IntPtr)0;
            }

            /// <summary>
            /// Returns the base IRType; the new object carries only an LLVM handle and the void
            /// option.
            /// </summary>
            public static IRType Create(IRContext irContext)
            {
                return new IRVoidType(irContext);
            }
        }

        [Serializable]
        public partial class IRArrayType : IRType
        {
            /// <summary>
            /// The element count; it multiplies the element size and is not checked for range.
            /// </summary>
            internal readonly int length;
            internal readonly IRType elementType;
            internal readonly Microsoft.FSharp.Core.FSharpOption<IntPtr> tryLLVM;
            internal readonly Microsoft.FSharp.Core.FSharpOption<IRTypeSizeInfo> trySizeInfo;
            internal readonly Microsoft.FSharp.Core.FSharpOption<IRArrayType> tryArray;
            /// <summary>
            /// Wraps whatever hint the constructor received, so the array keeps the reference
            /// qualifiers and address space it was built with.
            /// </summary>
            internal readonly Microsoft.FSharp.Core.FSharpOption<IRRefTypeHint> tryRefTypeHint;
            /// <summary>
            /// Serves the arrays as the init levels serve the other types: set to 1 only as the
            /// constructor's last step.
            /// </summary>
            internal int InitializationStamp;

            /// <summary>
            /// The elements lie one after another, so the array has the element's alignment and
            /// length times its size; an element type without size gives an array without size.
            /// </summary>
            public IRArrayType(IRContext irContext, IRType elementType, int length, IRRefTypeHint refTypeHint)
            {
                this.irContext = irContext;
                this.elementType = elementType;
                this.length = length;
                // The getter gets this array, whose element type and length are already set on the
                // lines above, so it can use them.
                this.tryLLVM = Microsoft.FSharp.Core.OptionModule.Map<IntPtr, IntPtr>(new ArrayTypeHandleGetter(this), irContext.TryLLVM);
                // An F# option that is None reads as null here, which is why the next line
                // compares against null.
                var elementSize = elementType.TrySizeInfo;
                // A 4-byte element and length 10 give size 40 with alignment 4; the product is
                // plain int arithmetic, and an element without size leaves the array without size.
                this.trySizeInfo = elementSize == null ? null : Microsoft.FSharp.Core.FSharpOption<IRTypeSizeInfo>.Some(new IRTypeSizeInfo(elementSize.Value.Size * length, elementSize.Value.NaturalAlignment, elementSize.Value.Alignment));
                this.tryArray = Microsoft.FSharp.Core.FSharpOption<IRArrayType>.Some(this);
                // The hint is wrapped as given; no default is put in its place.
                this.tryRefTypeHint = Microsoft.FSharp.Core.FSharpOption<IRRefTypeHint>.Some(refTypeHint);
                this.InitializationStamp = 1;
            }
        }
    }
}
