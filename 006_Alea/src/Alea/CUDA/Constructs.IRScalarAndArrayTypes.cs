/*
 * Defines the scalar and array members of an intermediate-representation type system: void,
 * boolean, signed and unsigned integers of a given bit width, single and double floating point,
 * and fixed-length one- and two-dimensional arrays, plus equality for the reference hint that
 * arrays carry. Each type's constructor computes everything once. It maps the context's optional
 * LLVM pointer through a per-type factory, fills in a size-and-alignment record where one is
 * known, stores itself in the matching Try accessor, and then sets an initialized flag. In every
 * IRType subclass here, each property and ToString checks that flag before returning a stored
 * value. Static Create methods are the entry points. The array creators default the reference hint
 * to the Generic address space with both qualifier flags false, and a 2D array is a 1D array of
 * rows times cols elements that also records its shape and storage order.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        public sealed partial class IRRefTypeHint : IEquatable<IRRefTypeHint>, IStructuralEquatable
        {
            /// <summary>
            /// Structural equality under a caller-supplied comparer. The type qualifiers are
            /// compared with that comparer, and only if they match are the address spaces compared
            /// with it too. Any obj that is not an IRRefTypeHint, including null, gives false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    IRRefTypeHint other = obj as IRRefTypeHint;
                    if (other != null)
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Common.TypeQualifier>(comp, typeQualifier, other.typeQualifier))
                        {
                            return addressSpace2.Equals(other.addressSpace2, comp);
                        }
                        return false;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Returns a fresh hint on each call, built from a TypeQualifier with both flags false
            /// and the Generic address space. This is the same value the array Create methods
            /// substitute when no hint is given. Because a new object comes back every time,
            /// compare results with Equals, not by reference.
            /// </summary>
            public static IRRefTypeHint Default
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return new IRRefTypeHint(new Common.TypeQualifier(false, false), Common.AddressSpace.Generic);
                }
            }

            /// <summary>
            /// Typed equality that compares the qualifier with F# equivalence-relation semantics
            /// and then the address space with its own Equals. A null argument gives false, and
            /// Equals(object) funnels into this overload, so the two agree.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(IRRefTypeHint obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Common.TypeQualifier>(typeQualifier, obj.typeQualifier))
                        {
                            return addressSpace2.Equals(obj.addressSpace2);
                        }
                        return false;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Equality depends only on the qualifier and the address space, so two hints built
            /// separately from the same values are equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool Equals(object obj)
            {
                // A failed cast yields null here, so objects of any other type and null both end
                // at the false branch rather than throwing.
                IRRefTypeHint other = obj as IRRefTypeHint;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class IRVoidType : IRType
        {
            /// <summary>
            /// Holds the LLVM type pointer, which is present only when the context had one; it is
            /// set once in the constructor.
            /// </summary>
            internal FSharpOption<IntPtr> tryLLVM;
            /// <summary>
            /// Set to this object wrapped in Some and returned by TryVoid, so code holding an
            /// IRType can reach the void view without a cast.
            /// </summary>
            internal FSharpOption<IRVoidType> tryVoid;
            /// <summary>
            /// Set to 1 as the last constructor step. Each accessor below calls FailInit while it
            /// is still below 1, which rejects reads from an object whose constructor has not
            /// finished.
            /// </summary>
            internal int voidInitialized;

            /// <summary>
            /// Computes every cached value eagerly, so later reads are plain field loads behind the
            /// flag check.
            /// </summary>
            public IRVoidType(IRContext irContext)
            {
                this.irContext = irContext;
                // OptionModule.Map runs the factory only when irContext.TryLLVM is Some, passing
                // it the context pointer. A context with None gives a void type whose TryLLVM is
                // also None.
                tryLLVM = OptionModule.Map<IntPtr, IntPtr>(new VoidTypeFactory(), irContext.TryLLVM);
                tryVoid = FSharpOption<IRVoidType>.Some(this);
                // Must stay last, because anything read before this line would be rejected by the
                // FailInit checks.
                voidInitialized = 1;
            }

            public override FSharpOption<IntPtr> TryLLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (voidInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryLLVM;
                }
            }

            /// <summary>
            /// Returns the Some(this) stored by the constructor rather than building a new option
            /// on each read.
            /// </summary>
            public override FSharpOption<IRVoidType> TryVoid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (voidInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryVoid;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                if (voidInitialized < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // The text is read from the resource string table by id, and nothing from the
                // instance is formatted into it.
                return Resources2.StringTable.GetString2(267760);
            }

            /// <summary>
            /// Returns the base IRType. Each call allocates a new instance, so two void types from
            /// the same context are distinct objects.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType Create(IRContext irContext)
            {
                return new IRVoidType(irContext);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class IRBoolType : IRType
        {
            internal FSharpOption<IntPtr> tryLLVM;
            /// <summary>
            /// Size info for bool is fixed at one byte, with one-byte natural and required
            /// alignment, whatever the context.
            /// </summary>
            internal FSharpOption<IRTypeSizeInfo> trySizeInfo;
            internal FSharpOption<IRBoolType> tryBool;
            internal int boolInitialized;

            /// <summary>
            /// The bool type takes no parameters, so its size info and LLVM pointer depend only on
            /// the context.
            /// </summary>
            public IRBoolType(IRContext irContext)
            {
                this.irContext = irContext;
                tryLLVM = OptionModule.Map<IntPtr, IntPtr>(new BoolTypeFactory(), irContext.TryLLVM);
                trySizeInfo = FSharpOption<IRTypeSizeInfo>.Some(new IRTypeSizeInfo(1, 1, 1));
                tryBool = FSharpOption<IRBoolType>.Some(this);
                boolInitialized = 1;
            }

            /// <summary>
            /// Returns true once construction is done; before that point it calls FailInit like the
            /// other members.
            /// </summary>
            public override bool IsValType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (boolInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return true;
                }
            }

            public override FSharpOption<IntPtr> TryLLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (boolInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryLLVM;
                }
            }

            public override FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (boolInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return trySizeInfo;
                }
            }

            public override FSharpOption<IRBoolType> TryBool
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (boolInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryBool;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                if (boolInitialized < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Resource string read by id, with nothing from the instance formatted in.
                return Resources2.StringTable.GetString2(267772);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType Create(IRContext irContext)
            {
                return new IRBoolType(irContext);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class IRIntegerType : IRType
        {
            internal bool signed;
            /// <summary>
            /// Bit width as passed to the constructor; nothing here checks it, and the size info
            /// divides it by 8.
            /// </summary>
            internal int bits;
            internal FSharpOption<IntPtr> tryLLVM;
            internal FSharpOption<IRTypeSizeInfo> trySizeInfo;
            internal FSharpOption<IRIntegerType> tryInteger;
            internal int integerInitialized;

            /// <summary>
            /// Stores bits and signed first, then derives the LLVM pointer and size info from them.
            /// </summary>
            public IRIntegerType(IRContext irContext, int bits, bool signed)
            {
                this.irContext = irContext;
                this.bits = bits;
                this.signed = signed;
                // The factory receives this object through @this, and Map runs it right here when
                // the context has a pointer. Any field the factory reads must therefore already be
                // set, which is why bits and signed are assigned above.
                tryLLVM = OptionModule.Map<IntPtr, IntPtr>(new IntegerTypeFactory { @this = this }, irContext.TryLLVM);
                // Integer division by 8 gives the byte count, used for size, natural alignment and
                // alignment alike. For example, 32 bits gives 4/4/4 and 64 gives 8/8/8, while a
                // width that is not a multiple of 8 rounds down, so 12 gives 1.
                trySizeInfo = FSharpOption<IRTypeSizeInfo>.Some(new IRTypeSizeInfo(bits / 8, bits / 8, bits / 8));
                tryInteger = FSharpOption<IRIntegerType>.Some(this);
                integerInitialized = 1;
            }

            public int Bits
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (integerInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return bits;
                }
            }

            public bool Signed
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (integerInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return signed;
                }
            }

            /// <summary>
            /// Derived as the negation of signed rather than stored, so Signed and Unsigned cannot
            /// disagree.
            /// </summary>
            public bool Unsigned
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (integerInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return !signed;
                }
            }

            public override bool IsValType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (integerInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return true;
                }
            }

            public override FSharpOption<IntPtr> TryLLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (integerInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryLLVM;
                }
            }

            public override FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (integerInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return trySizeInfo;
                }
            }

            /// <summary>
            /// Gives the integer view of this type, which is Some(this) once construction is done.
            /// </summary>
            public override FSharpOption<IRIntegerType> TryInteger
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (integerInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryInteger;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                if (integerInitialized < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int> format =
                    new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Resources2.StringTable.GetString2(267784));
                // The table string is parsed as an F# printf format that expects one int, and bits
                // is applied to it. The signedness is not passed to the format.
                return PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(format).Invoke(bits);
            }

            /// <summary>
            /// The eight creators cover widths 8, 16, 32 and 64, each signed and unsigned. For
            /// example, CreateS32 gives Bits 32, Signed true and size info 4/4/4.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType CreateS8(IRContext irContext)
            {
                return new IRIntegerType(irContext, 8, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType CreateU8(IRContext irContext)
            {
                return new IRIntegerType(irContext, 8, false);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType CreateS16(IRContext irContext)
            {
                return new IRIntegerType(irContext, 16, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType CreateU16(IRContext irContext)
            {
                return new IRIntegerType(irContext, 16, false);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType CreateS32(IRContext irContext)
            {
                return new IRIntegerType(irContext, 32, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType CreateU32(IRContext irContext)
            {
                return new IRIntegerType(irContext, 32, false);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType CreateS64(IRContext irContext)
            {
                return new IRIntegerType(irContext, 64, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType CreateU64(IRContext irContext)
            {
                // Widest case here: 64 bits, unsigned, with size info 8/8/8.
                return new IRIntegerType(irContext, 64, false);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class IRFloatingPointType : IRType
        {
            internal Common.FloatingPointKind kind;
            internal FSharpOption<IntPtr> tryLLVM;
            internal FSharpOption<IRTypeSizeInfo> trySizeInfo;
            internal FSharpOption<IRFloatingPointType> tryFloatingPoint;
            internal int floatInitialized;

            /// <summary>
            /// Stores kind before anything is derived, because both the factory and the size choice
            /// read it.
            /// </summary>
            public IRFloatingPointType(IRContext irContext, Common.FloatingPointKind kind)
            {
                this.irContext = irContext;
                this.kind = kind;
                // As with integers, Map invokes the factory immediately with this object, so kind
                // is assigned above it.
                tryLLVM = OptionModule.Map<IntPtr, IntPtr>(new FloatingPointTypeFactory { @this = this }, irContext.TryLLVM);
                // Only the Single case gets 4 bytes; every other kind, Double included, gets 8.
                // The chosen number is used for size and both alignments.
                int size = kind.IsSingle ? 4 : 8;
                trySizeInfo = FSharpOption<IRTypeSizeInfo>.Some(new IRTypeSizeInfo(size, size, size));
                tryFloatingPoint = FSharpOption<IRFloatingPointType>.Some(this);
                floatInitialized = 1;
            }

            public Common.FloatingPointKind Kind
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (floatInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return kind;
                }
            }

            public override bool IsValType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (floatInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return true;
                }
            }

            public override FSharpOption<IntPtr> TryLLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (floatInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryLLVM;
                }
            }

            public override FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (floatInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return trySizeInfo;
                }
            }

            /// <summary>
            /// Set to Some(this) in the constructor, giving the floating-point view without a cast.
            /// </summary>
            public override FSharpOption<IRFloatingPointType> TryFloatingPoint
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (floatInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryFloatingPoint;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                if (floatInitialized < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                PrintfFormat<FSharpFunc<Common.FloatingPointKind, string>, Unit, string, string, Common.FloatingPointKind> format =
                    new PrintfFormat<FSharpFunc<Common.FloatingPointKind, string>, Unit, string, string, Common.FloatingPointKind>(Resources2.StringTable.GetString2(267794));
                // Parses the resource string as a printf format that takes one FloatingPointKind
                // and applies the stored kind to it.
                return PrintfModule.PrintFormatToStringThen<FSharpFunc<Common.FloatingPointKind, string>>(format).Invoke(kind);
            }

            /// <summary>
            /// Double and single are the only creators here. Both return the IRType base, so
            /// callers that need Kind go through TryFloatingPoint.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType CreateDouble(IRContext irContext)
            {
                return new IRFloatingPointType(irContext, Common.FloatingPointKind.Double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType CreateSingle(IRContext irContext)
            {
                return new IRFloatingPointType(irContext, Common.FloatingPointKind.Single);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class IRArrayType : IRType
        {
            /// <summary>
            /// Element count. For a 2D array this is rows times cols, as passed up by the derived
            /// constructor.
            /// </summary>
            internal int length;
            /// <summary>
            /// Element type as supplied. IRArray2DType declares its own field with the same name,
            /// and its constructor points both fields at the same object.
            /// </summary>
            internal IRType elementType;
            internal FSharpOption<IntPtr> tryLLVM;
            internal FSharpOption<IRTypeSizeInfo> trySizeInfo;
            internal FSharpOption<IRArrayType> tryArray;
            /// <summary>
            /// Holds Some of the hint given to the constructor; Create supplies the Generic default
            /// when the caller passes none.
            /// </summary>
            internal FSharpOption<IRRefTypeHint> tryRefTypeHint;
            internal int arrayInitialized;

            /// <summary>
            /// The array is laid out like its elements, one after the other; an element type
            /// without size gives an array without size.
            /// </summary>
            public IRArrayType(IRContext irContext, IRType elementType, int length, IRRefTypeHint refTypeHint)
            {
                this.irContext = irContext;
                this.elementType = elementType;
                this.length = length;
                // elementType and length are assigned before this line, so they are set when Map
                // invokes the factory with this object.
                tryLLVM = OptionModule.Map<IntPtr, IntPtr>(new ArrayTypeFactory { @this = this }, irContext.TryLLVM);
                // The size comes from the element's size info. When the element reports None,
                // represented as null for an F# option, the array reports None too.
                var elementSize = elementType.TrySizeInfo;
                // Size is element size times length, with both alignments copied unchanged and no
                // padding added between elements. For example, 10 elements of a 4/4/4 integer give
                // 40/4/4, and a length of 0 gives size 0.
                trySizeInfo = elementSize == null ? null : FSharpOption<IRTypeSizeInfo>.Some(new IRTypeSizeInfo(elementSize.Value.Size * length, elementSize.Value.NaturalAlignment, elementSize.Value.Alignment));
                tryArray = FSharpOption<IRArrayType>.Some(this);
                tryRefTypeHint = FSharpOption<IRRefTypeHint>.Some(refTypeHint);
                arrayInitialized = 1;
            }

            /// <summary>
            /// Virtual so that IRArray2DType can report 2; a plain array has rank 1.
            /// </summary>
            public virtual int Rank
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (arrayInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return 1;
                }
            }

            /// <summary>
            /// Reads the base field, which the 2D constructor sets to the same element type as its
            /// own field.
            /// </summary>
            public IRType ElementType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (arrayInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return elementType;
                }
            }

            /// <summary>
            /// For a 2D array this is the flattened rows times cols count, not the row count.
            /// </summary>
            public int Length
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (arrayInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return length;
                }
            }

            /// <summary>
            /// Arrays override TryRefTypeHint to expose the hint set at construction; no other type
            /// in this group does.
            /// </summary>
            public override FSharpOption<IRRefTypeHint> TryRefTypeHint
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (arrayInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryRefTypeHint;
                }
            }

            public override FSharpOption<IntPtr> TryLLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (arrayInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryLLVM;
                }
            }

            public override FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (arrayInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return trySizeInfo;
                }
            }

            /// <summary>
            /// A 2D array inherits this override and also returns itself here, so a caller that
            /// tests TryArray first matches 2D arrays too.
            /// </summary>
            public override FSharpOption<IRArrayType> TryArray
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (arrayInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryArray;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                if (arrayInitialized < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                FSharpFunc<int, FSharpFunc<IRType, string>> format =
                    PrintfModule.PrintFormatToStringThen<FSharpFunc<int, FSharpFunc<IRType, string>>>(
                        new PrintfFormat<FSharpFunc<int, FSharpFunc<IRType, string>>, Unit, string, string, Tuple<int, IRType>>(Resources2.StringTable.GetString2(267802)));
                // InvokeFast applies both curried arguments in one call: length first, then the
                // element type, which is the order the format expects.
                return FSharpFunc<int, IRType>.InvokeFast<string>(format, length, elementType);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType Create(IRContext irContext, IRType elementType, int length, [OptionalArgument] FSharpOption<IRRefTypeHint> refTypeInfo)
            {
                // refTypeInfo is an F# optional argument, and None falls back through DefaultArg
                // to the same value IRRefTypeHint.Default builds. A supplied hint is used as
                // given.
                IRRefTypeHint refTypeHint = Operators.DefaultArg<IRRefTypeHint>(refTypeInfo, new IRRefTypeHint(new Common.TypeQualifier(false, false), Common.AddressSpace.Generic));
                return new IRArrayType(irContext, elementType, length, refTypeHint);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class IRArray2DType : IRArrayType
        {
            internal int rows;
            internal Common.Array2DStorageOrder order;
            /// <summary>
            /// Hides the base elementType field, and the constructor sets both fields to the same
            /// object. ElementType reads the base field while ToString here reads this one, so the
            /// two fields must be changed together.
            /// </summary>
            internal new IRType elementType;
            internal int cols;
            internal FSharpOption<IRArray2DType> tryArray2D;
            /// <summary>
            /// Kept separate from arrayInitialized because the base constructor sets that flag
            /// before this body runs. The 2D members must wait until rows, cols and order are also
            /// set.
            /// </summary>
            internal int array2DInitialized;

            /// <summary>
            /// Passes rows * cols up as the base length, so Length and the base size info see the
            /// flattened count. For example, 3 rows by 4 cols of 8-byte doubles gives length 12 and
            /// size 96.
            /// </summary>
            public IRArray2DType(IRContext irContext, IRType elementType, int rows, int cols, Common.Array2DStorageOrder order, IRRefTypeHint refTypeHint)
                : base(irContext, elementType, rows * cols, refTypeHint)
            {
                this.elementType = elementType;
                this.rows = rows;
                this.cols = cols;
                this.order = order;
                tryArray2D = FSharpOption<IRArray2DType>.Some(this);
                array2DInitialized = 1;
            }

            /// <summary>
            /// Rows of the 2D array.
            /// </summary>
            public int Rows
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (array2DInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return rows;
                }
            }

            /// <summary>
            /// Columns of the 2D array.
            /// </summary>
            public int Cols
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (array2DInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return cols;
                }
            }

            /// <summary>
            /// The storage order of the 2D array elements.
            /// </summary>
            public Common.Array2DStorageOrder StorageOrder
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (array2DInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return order;
                }
            }

            /// <summary>
            /// Reports 2 once the 2D constructor has finished; before that it calls FailInit, even
            /// though the base part is already initialized.
            /// </summary>
            public override int Rank
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (array2DInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return 2;
                }
            }

            /// <summary>
            /// Set to Some(this) in the constructor, so a 2D array answers both TryArray and
            /// TryArray2D. Test this accessor first when the shape matters.
            /// </summary>
            public override FSharpOption<IRArray2DType> TryArray2D
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (array2DInitialized < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryArray2D;
                }
            }

            /// <summary>
            /// Reads this class's own elementType field, not the base one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                if (array2DInitialized < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                FSharpFunc<int, FSharpFunc<int, FSharpFunc<IRType, string>>> format;
                // A storage order tag of 1 selects one resource format and any other tag selects
                // the second. Both formats take rows, cols and the element type, in that order.
                if (order.Tag == 1)
                {
                    format = PrintfModule.PrintFormatToStringThen<FSharpFunc<int, FSharpFunc<int, FSharpFunc<IRType, string>>>>(
                        new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<IRType, string>>>, Unit, string, string, Tuple<int, int, IRType>>(Resources2.StringTable.GetString2(267824)));
                    return FSharpFunc<int, int>.InvokeFast<IRType, string>(format, rows, cols, elementType);
                }
                else
                {
                    format = PrintfModule.PrintFormatToStringThen<FSharpFunc<int, FSharpFunc<int, FSharpFunc<IRType, string>>>>(
                        new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<IRType, string>>>, Unit, string, string, Tuple<int, int, IRType>>(Resources2.StringTable.GetString2(267864)));
                    return FSharpFunc<int, int>.InvokeFast<IRType, string>(format, rows, cols, elementType);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType Create(IRContext irContext, IRType elementType, int rows, int cols, Common.Array2DStorageOrder order, [OptionalArgument] FSharpOption<IRRefTypeHint> refTypeInfo)
            {
                // Uses the same defaulting as IRArrayType.Create. The hint goes through the base
                // constructor, so TryRefTypeHint on a 2D array returns it.
                IRRefTypeHint refTypeHint = Operators.DefaultArg<IRRefTypeHint>(refTypeInfo, new IRRefTypeHint(new Common.TypeQualifier(false, false), Common.AddressSpace.Generic));
                return new IRArray2DType(irContext, elementType, rows, cols, order, refTypeHint);
            }
        }
    }
}
